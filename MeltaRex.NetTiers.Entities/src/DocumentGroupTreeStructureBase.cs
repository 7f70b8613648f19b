#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Runtime.Serialization.Formatters;
using System.Text;

using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides the base class to represent a row of the 'Document_Group_Tree_Structure' table.
	/// <para>
	/// This class is in charge of implementing:
	///		<list type="Bullet">
	///			<item>Strongly typed accessors using named method and properties</item>
	///			<item>IEditable, IEntity and ICloneable interface implementations</item>
	///			<item>The internal values container</item>
	///			<item>The entity status</item>
	///			<item>Buisness Validation (optional)</item>
	///			<item>IDataError or INotifyDataErrorInfo (optional)</item>			
	///			<item>XmlSerialization</item>
	///			<item>Null values support</item>
	///		</list>
	/// </para>
	/// </summary>	
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	abstract public class DocumentGroupTreeStructureBase : EntityBase, IDocumentGroupTreeStructure, IEntityId<DocumentGroupTreeStructureKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		///		The data structure representation of the <see cref="DocumentGroupTreeStructure"/> object.
		/// </summary>
		private DocumentGroupTreeStructureEntityData entityData;

		/// <summary>
		///		The data structure representation of the <see cref="DocumentGroupTreeStructure"/> object for the original values.
		///		<remarks>Tracks changes made to the object after last <see cref="DocumentGroupTreeStructureBase.AcceptChanges"/> call.</remarks>
		/// </summary>
		private DocumentGroupTreeStructureEntityData _originalData;
		
		/// <summary>
		///		A backup implement to support the <see cref="System.ComponentModel.IEditableObject"/> implementation.
		///		<remarks>It keeps track of the properties that had their value changed.</remarks>
		///     <seealso cref="System.ComponentModel.IEditableObject"/>
		/// </summary>
		private DocumentGroupTreeStructureEntityData backupData;
		
		/// <summary>
		///		A composite key injection used to track the entity until an unique key is available after insert.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		///		A reference to the parent <see cref="DocumentGroupTreeStructureCollection"/>.
		/// </summary>
		[NonSerialized]
		private TList<DocumentGroupTreeStructure> parentCollection;
		
		/// <summary>
		/// Created on first read of EntityId and bound to this entity.
		/// </summary>
		private DocumentGroupTreeStructureKey _entityId;
		#endregion
		
		#region OnColumnChanging/Ed events

		/// <summary>
		///  The column changing event handler.
		/// </summary>
		[field: NonSerialized]		
		public event DocumentGroupTreeStructureEventHandler ColumnChanging;
		
		/// <summary>
		///  The column changed event handler.
		/// </summary>
		[field: NonSerialized]		
		public event DocumentGroupTreeStructureEventHandler ColumnChanged;
		#endregion
		
		#region IEditableObject Members

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, changes are not reported to
		/// the parent collection.
		/// </summary>
		private bool inTxn = false;

		#endregion
		
		#region IComponent

		private ISite _site = null;

		#endregion
		
		#region Constructors

		/// <summary>
		///		Initializes a new instance of the <see cref="DocumentGroupTreeStructureBase"/> class.
		/// </summary>
		public DocumentGroupTreeStructureBase()
		{
			this.entityData = new DocumentGroupTreeStructureEntityData();
			this.backupData = null;
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="DocumentGroupTreeStructureBase"/> class for required properties.
		/// <example>Use the code like the following to create a <see cref="DocumentGroupTreeStructure"/> object.
		/// <code>
		///		// Instantiate the <see cref="DocumentGroupTreeStructureBase"/> class 
		///		DocumentGroupTreeStructure _documentGroupTreeStructure = new DocumentGroupTreeStructure(_treeStructure);
		///		
		///		// Insert the new object
		///		DataRepository.DocumentGroupTreeStructureProvider.Save(_documentGroupTreeStructure);
		/// </code>
		/// </example>
		/// <param name="_treeStructure"></param>
		/// </summary>
		public DocumentGroupTreeStructureBase(string _treeStructure)
		{
			this.entityData = new DocumentGroupTreeStructureEntityData();
			this.backupData = null;

			this.TreeStructure = _treeStructure;
		}

		/// <summary>
		/// 	Create a predefined instance of DocumentGroupTreeStructure.
		/// </summary>				
		public static DocumentGroupTreeStructure CreateDocumentGroupTreeStructure(string _treeStructure)
		{
			DocumentGroupTreeStructure newInstance = new DocumentGroupTreeStructure();
			
			newInstance.TreeStructure = _treeStructure;
	
			return newInstance;
		}	
		#endregion
		
		#region Properties
			
		/// <summary>
		///		Gets or sets the value of the TreeStructure field.
		/// </summary>
		/// <value>The DocumentGroupTreeStructure of this DocumentGroupTreeStructureBase.</value>
		[Required(ErrorMessage="TreeStructure is required")]
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false)]
		public virtual System.String TreeStructure
		{
			get
			{
				return entityData.TreeStructure;
			}
			
			set
			{
                // Setting an equal value returns early, so it raises no events and leaves
                // EntityState as it is.
                if (entityData.TreeStructure == value)
					return;
					
				OnPropertyChanging("TreeStructure");
				// Raises ColumnChanging with the old value before the store is written;
				// ColumnChanged later passes the new one.
				OnColumnChanging(DocumentGroupTreeStructureColumn.TreeStructure, this.entityData.TreeStructure);
				this.entityData.TreeStructure = value;
				// Only Unchanged moves to Changed; Added and other states stay as they are, so a
				// new row still gets inserted.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentGroupTreeStructureColumn.TreeStructure, this.entityData.TreeStructure);
				OnPropertyChanged("TreeStructure");
			}						
		}	
			
		/// <summary>
		///		Gets or sets the value of the TreeStructureId field.
		/// </summary>
		/// <value>The DocumentGroupTreeStructure of this DocumentGroupTreeStructureBase.</value>
		[Required(ErrorMessage="TreeStructureId is required")]
		[Description("")]
		[Bindable(true), DataObjectField(true, true, false)]
		[ReadOnly(false)]
		public virtual System.Int64 TreeStructureId
		{
			get
			{
				return entityData.TreeStructureId;
			}
			
			set
			{
                // Setting an equal value returns early, so it raises no events and leaves
                // EntityState as it is.
                if (entityData.TreeStructureId == value)
					return;
					
				OnPropertyChanging("TreeStructureId");
				OnColumnChanging(DocumentGroupTreeStructureColumn.TreeStructureId, this.entityData.TreeStructureId);
				this.entityData.TreeStructureId = value;
				// Copies the new id into the key as well; because the key writes back to this
				// entity, the repeat assignment hits the equality check and returns early.
				this.EntityId.TreeStructureId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentGroupTreeStructureColumn.TreeStructureId, this.entityData.TreeStructureId);
				OnPropertyChanged("TreeStructureId");
			}						
		}	
		
		#endregion
		
		
		
		#region Validation Rules
		
		/// <summary>
		/// Create validation rules for entity construction
		/// </summary>
		protected override void AddValidationRules()
		{
			// Setup validation rules for Document_Group_Tree_Structure 
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.NotNull, new MeltaRex.NetTiers.Entities.Validation.ValidationRuleArgs("TreeStructure", "Tree Structure"));
		}
		#endregion
		
		#region Table Meta Data
	
		/// <summary>
		/// Returns the name of the underlying database table
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "Document_Group_Tree_Structure"; }
		}
		
		/// <summary>
		/// Returns all column names in the table
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get { return new string[] { "Tree_Structure", "Tree_Structure_ID" }; }
		}
		#endregion
		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the cancelling of a new item.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		/// <summary>
		///  Occurs when the task add operation is cancelled.
		/// </summary>
		[field: NonSerialized]		
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// This method is called when adding new item is cancelled
		/// </summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents)
				return;
			
			CancelAddNewEventHandler handler = CancelAddNew;
			if (handler != null)
			{
				handler(this, System.EventArgs.Empty);
			}
		}

		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the first backup is the one CancelEdit restores.
			if (inTxn)
				return;
            
			// Snapshots the values, including EntityState, so CancelEdit can restore both.
			this.backupData = this.entityData.Clone() as DocumentGroupTreeStructureEntityData;
			this.inTxn = true;
		}

		void IEditableObject.CancelEdit()
		{
			if (!this.inTxn)
				return;
				
			// Puts back the whole snapshot, which also undoes any state change made during the
			// edit.
			this.entityData = this.backupData;
			this.backupData = null;
			this.inTxn = false;
			
		    // A row added by a bound list and then cancelled is removed from its parent collection
		    // again.
		    if (this.bindingIsNew)
		    {
		       if (this.parentCollection != null) 
		           this.parentCollection.Remove((DocumentGroupTreeStructure)this);
		    }
		}

		void IEditableObject.EndEdit()
		{
			if (!this.inTxn)
				return;
			
			this.backupData = null;
			
			// A new bound row that was never made dirty is not marked Added, so it is not queued
			// for insert.
			if (this.IsDirty)
			{
				if (this.bindingIsNew)
				{
					// has been added to collection
					// raise event to have in Insert queue
					this.EntityState = EntityState.Added;					
					this.bindingIsNew = false;
				}
				else
				{
					if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
			}
				
			this.bindingIsNew = false;
			this.inTxn = false; 
		}        
		#endregion
		
		#region Parent/Child Methods

		/// <summary>
		/// Gets or sets the parent collection object.
		/// </summary>
		[XmlIgnore, Browsable(false)] // XmlSerializer and Designer do not use
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set
			{
				this.parentCollection = value as TList<DocumentGroupTreeStructure>;
			}
		}
		
		#endregion

		#region Entity Methods

		/// <summary>
		/// Triggers the <see cref="EntityBase.EntityChanged"/> event when an internal column value has changed
		/// </summary>
		private void OnEntityChanged()
		{
			// Reports to the parent collection only outside an edit, so a list does not react to
			// half-finished edits.
			if (!SuppressEntityEvents && !this.inTxn)
			{
				if (this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as DocumentGroupTreeStructure);
				}
			}
		}
						
		/// <summary>
		///		Copies values from one object to another.
		/// </summary>
		/// <remarks>
		///		Performs a shallow copy of the current <see cref="EntityBase"/>.Then Returns a copy of the current entity.
		///		The method is equivalent to <see cref="Copy()"/>.
		///		<para>If a reference to an <see cref="IDictionary"/> exisiting copies object is provided
		///		then the method will check for circular references to the new copy.</para>
		/// </remarks>
		/// <param name="existingCopies"></param>
		protected virtual DocumentGroupTreeStructure Copy(IDictionary existingCopies)
		{
			// The map of source-to-copy lets callers that copy graphs reuse copies; adding the
			// same source twice throws.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentGroupTreeStructure newDocumentGroupTreeStructure = new DocumentGroupTreeStructure();
			existingCopies.Add(this, newDocumentGroupTreeStructure);
			
			
			// Suppresses events while the copy is filled, so setting its values does not notify
			// anyone or change tracking.
			newDocumentGroupTreeStructure.SuppressEntityEvents = true;
			
			newDocumentGroupTreeStructure.TreeStructure = this.TreeStructure;
			newDocumentGroupTreeStructure.TreeStructureId = this.TreeStructureId;
			// Copied last because the property setters above would otherwise have moved the state
			// to Changed.
			newDocumentGroupTreeStructure.EntityState = this.EntityState;
			newDocumentGroupTreeStructure.SuppressEntityEvents = false;		
			return newDocumentGroupTreeStructure;
		}

		/// <summary>
		///		Returns a copy of the current object.
		/// </summary>
		/// <remarks>
		///		Performs a shallow copy of the current <see cref="EntityBase"/> object.
		/// </remarks>
		public virtual DocumentGroupTreeStructure Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		///		Makes a copy of current entity.
		/// </summary>
		/// <remarks>
		///		This implicit implementation of the <see cref="ICloneable"/> interface
		///		relies on the virtual <see cref="Copy"/> method. Therefore the later method
		///		will be called depending on the instance of this object.
		/// </remarks>
		/// <returns>A new copy of this <see cref="DocumentGroupTreeStructure"/> instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		///		<para>Returns a copy of the current entity.
		///		If a reference to an <see cref="IDictionary"/> exisiting copies object is provided
		///		then the method will check for circular references to the new copy.</para>
		/// </summary>
		/// <param name="existingCopies">A reference to a IDictionary instance used to hold the existing copies</param>
		/// <remarks>
		///		The method is equivalent to <see cref="Copy(IDictionary)"/>.
		///		ICloneableEx semantic implementation.
		/// </remarks>
		/// <returns>A new copy of this <see cref="DocumentGroupTreeStructure"/> instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Makes a copy from x.
		/// </summary>
		/// <param name="x">The object to copy</param>
		/// <returns>A copy of the object provided.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			// Only ICloneable is used here; use the overload with a dictionary to keep shared
			// references across copies.
			if (x is System.ICloneable) return ((System.ICloneable)x).Clone();
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Makes a copy from x depending on its type.
		/// <para>If a reference to an <see cref="IDictionary"/> exisiting copies object is provided
		///		then the method will check for circular references to the new copy.</para>
		/// </summary>
		/// <param name="x">The instance to copy</param>
		/// <param name="existingCopies"></param>		
		/// <returns>A copy of the object provided.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// ICloneableEx comes first so the existing-copies map is passed on; plain ICloneable
			// is the fallback.
			if (x is ICloneableEx) return ((ICloneableEx)x).Clone(existingCopies);
			if (x is System.ICloneable) return ((System.ICloneable)x).Clone();
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		///		Returns a deep copy of the current object by serializing it and then deserializing it.
		///		All referenced objects are [also] copied. 
		/// </summary>
		/// <remarks>
		///		Deepcopy is intended to completly clone an object. The implementation
		///		is serializing the <see cref="EntityBase"/> and then deserializing it into a new entity.
		/// </remarks>
		public virtual DocumentGroupTreeStructure DeepCopy()
		{
			return EntityHelper.Clone<DocumentGroupTreeStructure> (this as DocumentGroupTreeStructure);
		}
		
		#endregion
		
		#region Changed Methods

		/// <summary>
		/// Makes the changes made to the current instance permanents.
		/// </summary>
		/// <remarks>
		///		Accepts all changes and then calls the base.AcceptChanges() method.
		///		See <see cref="EntityBase.AcceptChanges"/>.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// Takes a fresh snapshot, so later changes are measured against the values at this
			// call.
			this._originalData = null;
			this._originalData = this.entityData.Clone() as DocumentGroupTreeStructureEntityData;
		}
		
		/// <summary>
		/// Rejects the changes made to the current instance after the latest <see cref="EntityBase.AcceptChanges"/> call.
		/// </summary>
		/// <remarks>
		///		Rejects all changes back to the original state. 
		///		<para>
		///			See <see cref="EntityBase.CancelChanges"/>.
		///		</para>
		/// </remarks>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			
			// With no earlier AcceptChanges there is no snapshot, so the values reset to a fresh
			// default record.
			this.entityData = null;
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as DocumentGroupTreeStructureEntityData;
			}
			else
			{
				this.entityData = new DocumentGroupTreeStructureEntityData();
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the property has been modified.
		/// </summary>
		public bool IsPropertyChanged(DocumentGroupTreeStructureColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case DocumentGroupTreeStructureColumn.TreeStructure:
					 return (this.entityData.TreeStructure != this._originalData.TreeStructure);

				case DocumentGroupTreeStructureColumn.TreeStructureId:
					 return (this.entityData.TreeStructureId != this._originalData.TreeStructureId);
				// All and any other member count as unchanged.
				default :
					break;
			}
			return false;
		}
		
		/// <summary>
		/// Gets a value indicating whether the property has been modified.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		///		Thrown when the columnName is null.
		/// </exception>
		/// <exception cref="ArgumentException">
		///		Thrown when the columnName is not a valid property for this instance.
		/// </exception>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is first mapped to the column enum, so an unknown name fails before any
			// comparison.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentGroupTreeStructureColumn>(columnName));
		}
		
		/// <summary>
		/// Gets a value indicating whether we have original data and if it has changed.
		/// </summary>
		/// <value><c>true</c> if this instance has data changed otherwise, <c>false</c>.</value>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool result = false;
			
			result = result || (this.entityData.TreeStructure != this._originalData.TreeStructure); 
			result = result || (this.entityData.TreeStructureId != this._originalData.TreeStructureId); 
			return result;
		}
		
		/// <summary>
		/// Gets the original instance of <see cref="DocumentGroupTreeStructure"/> before any changes.
		/// </summary>
		public DocumentGroupTreeStructure GetOriginalEntity()
		{
			if (this._originalData != null)
			{
				// Rebuilt through the factory, so only TreeStructure comes from the snapshot; the
				// id keeps its default and the state is Added.
				return DocumentGroupTreeStructure.CreateDocumentGroupTreeStructure(this._originalData.TreeStructure);
			}
			
			// With no snapshot this returns a copy of the current values instead.
			return (DocumentGroupTreeStructure) this.Clone();
		}

		#endregion
		
		#region Misc Methods
		
		
		/// <summary>
		///		Determines whether the specified <see cref="System.Object"/> 
		///		is equal to the current <see cref="System.Object"/>.
		///		Please read the code before using this implementation of equals.
		/// </summary>
		/// <remarks>Comparison is made on the table PK to allow ado.net behavior.</remarks>
		/// <param name="Object1">The <see cref="System.Object"/> to compare 
		///		with the current <see cref="System.Object"/>.</param>
		/// <returns>
		///		<c>true</c> if the specified <see cref="System.Object"/> is equal to
		///		the current <see cref="System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// type check first
			if (Object1 == null || !(Object1 is DocumentGroupTreeStructureBase)
				|| Object1 == System.DBNull.Value)
			{
				// Anything other than this entity type is unequal; after that, comparison is by
				// column values.
				return false;
			}

			// cast to entity type to perform the real comparison.
			return ValueEquals(this, (DocumentGroupTreeStructureBase) Object1);
		}

		/// <summary>
		///		Serves as a hash function for a particular type. 
		///		<see cref="Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures
		///		that contain MyDataTypes, such as a hash table.
		/// </summary>
		/// <remarks>
		///		Combines the hash codes of the column values.
		/// </remarks>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode()
		{
			// Built from the same two columns that ValueEquals compares, so equal entities hash
			// alike; changing a column changes the hash while the entity sits in a hashed
			// collection.
			return (TreeStructure == null ? 0 : TreeStructure.GetHashCode()) ^ TreeStructureId.GetHashCode();
		}
		
		/// <summary>
		///		Determines whether the specified <see cref="DocumentGroupTreeStructureBase"/> is equal to the current <see cref="System.Object"/>.
		///		Please read the code before using this implementation of equals since this one omits comparison of internal variables.
		/// </summary>
		/// <param name="toObject">The <see cref="DocumentGroupTreeStructureBase"/> to compare 
		///		with the current <see cref="System.Object"/>.</param>
		/// <returns>
		///		<c>true</c> if the specified 
		///		<see cref="DocumentGroupTreeStructureBase"/> is equal to the current
		///		<see cref="System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentGroupTreeStructureBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			
			return ValueEquals(this, toObject);
		}

		/// <summary>
		///		Compares the types for equality
		/// </summary>
		/// <param name="Object1">The first type to compare</param>
		/// <param name="Object2">The second type to compare</param>
		/// <returns>
		///		<c>true</c> if the specified type is equal to
		///		the current type; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentGroupTreeStructureBase Object1, DocumentGroupTreeStructureBase Object2)
		{
			// both null or short cut for when the references are the same 
			if ((Object1 == null &&Object2 == null) || Object.ReferenceEquals(Object1, Object2))
				{return true;}
			
			// only one is null
			if ( (Object1 == null ^ Object2 == null) )
				{return false;}
		
			bool result = true;
			// Ordinal string comparison over both columns; EntityState and tracking data are not
			// compared.
			if (Object1.TreeStructure != Object2.TreeStructure) result = false;
				if (Object1.TreeStructureId != Object2.TreeStructureId) result = false;
			return result;
		}
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore, Browsable(false)]
		[SoapIgnore]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion // IComponent Members

		#region IDisposable
		/// <summary>
		/// Occurs when the component is disposed by a call to the Dispose method.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this object.
		/// </summary>
		/// <remarks>
		/// 	You must call the Dispose method when you are finished using  this object.
		/// </remarks>
		public virtual void Dispose()
		{
			// Drops the link to the parent list first, so later changes are no longer reported to
			// it.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this); // This object will be cleaned up by the Dispose method so everything is released correctly.
		}
		/// <summary>
		/// Disposes all the resources that are held by this object.
		/// </summary>
		/// <remarks>
		/// 	This virtual method can be overrided by subclasses to support freeing
		///		external resources used by that subclass.
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			// Raises Disposed only on the explicit path through Dispose().
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (null != handler)
					handler(this, System.EventArgs.Empty);
			}
		}
		#endregion // IDisposable

		#region Entity Data Structure

		/// <summary>
		/// This method is meant to instanciate an entity data structure and is meant to be used internally for performance reasons.
		/// </summary>
		/// <remarks>
		/// 	The method is not meant to be called externally but can be neverless.  
		///		To create a new entity use the static method <see cref="CreateDocumentGroupTreeStructure"/> instead.
		/// </remarks>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentGroupTreeStructureEntityData : System.ICloneable, ICloneableEx
		{
			
			/// <summary>
			/// Gets the Tree_Structure_ID field of the current <see cref="DocumentGroupTreeStructureEntityData"/> data structure.
			/// </summary>
			public System.Int64 TreeStructureId;
			#region IClonable Members
			/// <summary>
			/// Creates a clone of the current <see cref="DocumentGroupTreeStructureEntityData"/> object.
			/// </summary>
			public object Clone()
			{
				DocumentGroupTreeStructureEntityData newEntityData = new DocumentGroupTreeStructureEntityData();
				newEntityData.TreeStructureId = this.TreeStructureId;
				newEntityData.TreeStructure = this.TreeStructure;
				// The state travels with the value record, which is why restoring a snapshot also
				// restores the state.
				newEntityData.EntityState = this.EntityState;
				return newEntityData;
			}
			
			/// <summary>
			/// Creates a clone of the current <see cref="DocumentGroupTreeStructureEntityData"/> object.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				// The map is created but never filled; this record holds only a string and a
				// number, so this clone matches the one without a map.
				if (existingCopies == null) existingCopies = new Hashtable();
				DocumentGroupTreeStructureEntityData newEntityData = new DocumentGroupTreeStructureEntityData();
				newEntityData.TreeStructureId = this.TreeStructureId;
				newEntityData.TreeStructure = this.TreeStructure;
				newEntityData.EntityState = this.EntityState;
				return newEntityData;
			}
			#endregion

			#region Data member properties
           	/// <summary>
           	/// A fresh record starts as Added, so a newly built entity counts as a row to insert.
           	/// </summary>
           	private EntityState currentEntityState = EntityState.Added;
            [Browsable(false), XmlIgnore]
            public EntityState EntityState 
            {
           		get{ return currentEntityState; }
           		set{ currentEntityState = value;}
           	}
           	
			/// <summary>
			/// Gets the Tree_Structure field of the current <see cref="DocumentGroupTreeStructureEntityData"/> data structure.
			/// </summary>
			public System.String TreeStructure;
			#endregion
		}
		#endregion

		#region Events

		/// <summary>
		/// Raises the <see cref="DocumentGroupTreeStructureBase.ColumnChanging"/> event.
		/// </summary>
		public virtual void OnColumnChanging(DocumentGroupTreeStructureColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="DocumentGroupTreeStructureBase.ColumnChanged"/> event.
		/// </summary>
		public virtual void OnColumnChanged(DocumentGroupTreeStructureColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		///  Called on column changing
		/// </summary>
		/// <remarks>
		/// Raises the <see cref="DocumentGroupTreeStructureBase.ColumnChanging"/> event.
		/// </remarks>
		public virtual void OnColumnChanging(DocumentGroupTreeStructureColumn column, object value)
		{
			// When change tracking is off, the first change to a tracked entity that is not Added
			// removes it from EntityManager's tracking, even if events are suppressed.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
		
			// Checked after the tracking step, so suppressing events never skips that step.
			if (SuppressEntityEvents)
				return;
			
			DocumentGroupTreeStructureEventHandler handler = ColumnChanging;
			if (handler != null)
				handler(this, new DocumentGroupTreeStructureEventArgs(column, value));
		}

		/// <summary>
		/// Called on column changed.
		/// </summary>
		/// <remarks>
		/// Raises the <see cref="DocumentGroupTreeStructureBase.ColumnChanged"/> event.
		/// </remarks>
		public virtual void OnColumnChanged(DocumentGroupTreeStructureColumn column, object value)
		{
			if (SuppressEntityEvents)
				return;
			
			DocumentGroupTreeStructureEventHandler handler = ColumnChanged;
			if (handler != null)
				handler(this, new DocumentGroupTreeStructureEventArgs(column, value));
			
			// Forwards the change to the parent collection after the column handlers have run.
			OnEntityChanged();
		}
		#endregion
		
		#region IEntityId<DocumentGroupTreeStructureKey> Members

		[XmlIgnore]
		public virtual DocumentGroupTreeStructureKey EntityId
		{
			get
			{
				if (this._entityId == null)
				{
					this._entityId = new DocumentGroupTreeStructureKey(this);
				}

				return this._entityId;
			}
			set
			{
				// A key assigned here is bound to this entity, so later changes to its id write
				// through.
				if (value != null)
				{
					value.Entity = this;
				}

				this._entityId = value;
			}
		}

		#endregion
		
		/// <inheritdoc/>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState 
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		/// <inheritdoc/>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// Built once as "DocumentGroupTreeStructure|" plus the id, e.g.
				// "DocumentGroupTreeStructure|7"; it is cached, so a later id change does not
				// alter it.
				if ( entityTrackingKey == null )
					entityTrackingKey = new StringBuilder("DocumentGroupTreeStructure").Append("|").Append( this.TreeStructureId.ToString() ).ToString();
			
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so a key once set cannot be cleared through this setter.
				if ( value != null )
					entityTrackingKey = value;
			}
		}
	
		#region String Properties
		
		/// <summary>
		/// Returns a custom string representation of a DocumentGroupTreeStructure instance.
		/// </summary>
		public override string ToString()
		{
			// Adds an error line only when Error is non-empty.
			return String.Format(CultureInfo.InvariantCulture,
				"{3}{2}- TreeStructure: {0}{2}- TreeStructureId: {1}{2}{4}",
					this.TreeStructure, this.TreeStructureId, Environment.NewLine, this.GetType(),
					((this.Error.Length == 0) ? String.Empty : String.Format("- Error: {0}\n", this.Error)));}
		#endregion
	} // End Class

#if false // a repeat: DocumentGroupTreeStructureColumn.cs is the copy built
	#region DocumentGroupTreeStructureColumn Enum

	/// <summary>
	/// Enumerate the DocumentGroupTreeStructure columns.
	/// </summary>
	[CLSCompliant(true)]
	public enum DocumentGroupTreeStructureColumn
	{
		///<summary>
		/// 
		///</summary>
		[EnumTextValue("Tree_Structure")]
		[ColumnEnum("Tree_Structure", typeof(System.String), System.Data.DbType.String, false, false, false, 2000)]
		TreeStructure,
		///<summary>
		/// 
		///</summary>
		[EnumTextValue("Tree_Structure_ID")]
		[ColumnEnum("Tree_Structure_ID", typeof(System.Int64), System.Data.DbType.Int64, true, true)]
		TreeStructureId,
		///<summary>
		/// Represents all columns in the Document_Group_Tree_Structure table.
		///</summary>
		All
	}//End enum
	#endregion
#endif
	
	#region DocumentGroupTreeStructureComparer
	
	/// <summary>
	///		Supports ordering collections using GenericComparer.
	/// </summary>
	/// <remarks>
	///		Comparers are used, for example, by classes that implement 
	///		System.Collections.Generic.IComparer to perform comparisons of objects. 
	///		The System.Collections.Generic.Comparer is the default implementation
	///		of the System.Collections.Generic.IComparer interface.
	/// </remarks>
	public class DocumentGroupTreeStructureComparer : IComparer<DocumentGroupTreeStructure>
	{
		#region Variables

		/// <summary>
		/// Defaults to the id column, TreeStructureId, when the parameterless constructor is used.
		/// </summary>
		private DocumentGroupTreeStructureColumn whichComparison;

		#endregion

		/// <summary>
		///  Construct default GenericComparer
		/// </summary>
		/// <remarks>The default comparison column is set to the domain entity's ID column</remarks>
		public DocumentGroupTreeStructureComparer(){this.whichComparison = DocumentGroupTreeStructureColumn.TreeStructureId;}
		
		/// <summary>
		///  Construct a specific GenericComparer
		/// </summary>
		public DocumentGroupTreeStructureComparer(DocumentGroupTreeStructureColumn column){this.whichComparison = column;}
		
		/// <summary>
		/// Determines whether the specified Objects are equal.
		/// </summary>
		public new bool Equals(DocumentGroupTreeStructure a, DocumentGroupTreeStructure b){return (this.Compare(a,b) == 0);}
		
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		public int GetHashCode(DocumentGroupTreeStructure entity){return entity.GetHashCode();}
		
		/// <summary>
		/// Implements IComparer interface
		/// </summary>
		public int Compare(DocumentGroupTreeStructure a, DocumentGroupTreeStructure b)
		{
			// Compares by the enum member's name; All has no matching property.
			EntityPropertyComparer localComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return  localComparer.Compare(a, b);
		}
		
		/// <summary>
		///		Comparison property for sorting
		/// </summary>
		public DocumentGroupTreeStructureColumn WhichComparison
		{
			get{return this.whichComparison;}
			set{this.whichComparison=value;}
		}
	}
	#endregion
} // end namespace
