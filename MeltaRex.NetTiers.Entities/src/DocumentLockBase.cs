using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'Document_Lock' table
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class DocumentLockBase : EntityBase, IDocumentLock, IEntityId<DocumentLockKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	
		#region DocumentLockEntityEventHandler

		///<summary>
		/// Occurs when a column value is about to change.
		///</summary>
		[field: NonSerializedAttribute()]
		public event DocumentLockEventHandler ColumnChanging;
		
		///<summary>
		/// Occurs after a column value has changed.
		///</summary>
		[field: NonSerializedAttribute()]
		public event DocumentLockEventHandler ColumnChanged;
		#endregion

		#region <Private Variables>
		/// <summary>
		/// Holds the current column values and the EntityState. CancelEdit and CancelChanges
		/// replace this object wholesale.
		/// </summary>
		private DocumentLockEntityData entityData;
		
		/// <summary>
		/// Snapshot taken by AcceptChanges. IsPropertyChanged, HasDataChanged and CancelChanges
		/// compare against it or restore from it.
		/// </summary>
		private DocumentLockEntityData _originalData;
		/// <summary>
		/// Snapshot taken by BeginEdit. It is non-null only while inTxn is true.
		/// </summary>
		private DocumentLockEntityData backupData;
		
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, changes are not
		/// reported to the parent collection.
		/// </summary>
		private bool inTxn = false;
		private string entityTrackingKey;
		
		[NonSerialized]
		private TList<DocumentLock> parentCollection;

		private ISite _site = null;
		#endregion

		#region Properties	
			
		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(true, false, false)]
		[RequiredAttribute(ErrorMessage="DocumentId is required")]
		public virtual System.Int32 DocumentId
		{
			get 
			{	
				return entityData.DocumentId; 
			}

			set
			{
				// Assigning the current value is a no-op, so no events fire and EntityState stays
				// as it is.
				if ( entityData.DocumentId == value )
					return;			

				// Changing events carry the old value and run before the write. Changed events
				// carry the new value and run after it.
				OnPropertyChanging("DocumentId");
				OnColumnChanging(DocumentLockColumn.DocumentId, entityData.DocumentId);
				entityData.DocumentId = value;
				// This keeps the key in step. The key writes back to DocumentId, and the equality
				// check above stops that from recursing.
				EntityId.DocumentId = value;

				// Only Unchanged moves to Changed, so a new (Added) entity keeps its Added state
				// through edits.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentLockColumn.DocumentId, entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}	
			
		/// <summary>
		/// 	
		/// </summary>
		/// <value>This type is 'int' in MsSql.</value>
		[BrowsableAttribute(false)]
		public virtual System.Int32 OriginalDocumentId
		{
			get {return entityData.OriginalDocumentId; }

			set { entityData.OriginalDocumentId = value; }
		}

		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false, 50)]
		[RequiredAttribute(ErrorMessage="LockType is required")]
		public virtual System.String LockType
		{
			get 
			{	
				return entityData.LockType; 
			}

			set
			{
				// Uses the same pattern as DocumentId, but LockType is not part of the key.
				if ( entityData.LockType == value )
					return;			

				OnPropertyChanging("LockType");
				OnColumnChanging(DocumentLockColumn.LockType, entityData.LockType);
				entityData.LockType = value;


				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentLockColumn.LockType, entityData.LockType);
				OnPropertyChanged("LockType");
			}
		}	
			
		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		[RequiredAttribute(ErrorMessage="LockingUserId is required")]
		public virtual System.Int16 LockingUserId
		{
			get 
			{	
				return entityData.LockingUserId; 
			}

			set
			{
				if ( entityData.LockingUserId == value )
					return;			

				OnPropertyChanging("LockingUserId");
				OnColumnChanging(DocumentLockColumn.LockingUserId, entityData.LockingUserId);
				entityData.LockingUserId = value;


				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentLockColumn.LockingUserId, entityData.LockingUserId);
				OnPropertyChanged("LockingUserId");
			}
		}	
			
		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		[RequiredAttribute(ErrorMessage="TimeStart is required")]
		public virtual System.DateTime TimeStart
		{
			get 
			{	
				return entityData.TimeStart; 
			}

			set
			{
				if ( entityData.TimeStart == value )
					return;			

				OnPropertyChanging("TimeStart");
				OnColumnChanging(DocumentLockColumn.TimeStart, entityData.TimeStart);
				entityData.TimeStart = value;


				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentLockColumn.TimeStart, entityData.TimeStart);
				OnPropertyChanged("TimeStart");
			}
		}	
			
		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		[RequiredAttribute(ErrorMessage="TimeOutSecond is required")]
		public virtual System.Int32 TimeOutSecond
		{
			get 
			{	
				return entityData.TimeOutSecond; 
			}

			set
			{
				if ( entityData.TimeOutSecond == value )
					return;			

				OnPropertyChanging("TimeOutSecond");
				OnColumnChanging(DocumentLockColumn.TimeOutSecond, entityData.TimeOutSecond);
				entityData.TimeOutSecond = value;


				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentLockColumn.TimeOutSecond, entityData.TimeOutSecond);
				OnPropertyChanged("TimeOutSecond");
			}
		}	
			
		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		[RequiredAttribute(ErrorMessage="TimeLastActivity is required")]
		public virtual System.DateTime TimeLastActivity
		{
			get 
			{	
				return entityData.TimeLastActivity; 
			}

			set
			{
				if ( entityData.TimeLastActivity == value )
					return;			

				OnPropertyChanging("TimeLastActivity");
				OnColumnChanging(DocumentLockColumn.TimeLastActivity, entityData.TimeLastActivity);
				entityData.TimeLastActivity = value;


				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentLockColumn.TimeLastActivity, entityData.TimeLastActivity);
				OnPropertyChanged("TimeLastActivity");
			}
		}	
		
		/// <summary>
		/// 	
		/// </summary>
		[XmlIgnore]
		[BrowsableAttribute(false), BindableAttribute(true)]
		public virtual DocumentInfo DocumentIdSource
		{
			// Related-object properties bypass the change events and EntityState.
			get { return entityData.DocumentIdSource; }
			set { entityData.DocumentIdSource = value; }
		}	
		
		/// <summary>
		/// 	
		/// </summary>
		[XmlIgnore]
		[BrowsableAttribute(false), BindableAttribute(true)]
		public virtual UserInfo LockingUserIdSource
		{
			get { return entityData.LockingUserIdSource; }
			set { entityData.LockingUserIdSource = value; }
		}
			
		#endregion
	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLockBase"/> class.
		/// </summary>
		public DocumentLockBase()
		{
			// New entity data starts in EntityState.Added.
			entityData = new DocumentLockEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLockBase"/> class.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_lockType"></param>
		/// <param name="_lockingUserId"></param>
		/// <param name="_timeStart"></param>
		/// <param name="_timeOutSecond"></param>
		/// <param name="_timeLastActivity"></param>
		public DocumentLockBase(System.Int32 _documentId, System.String _lockType, System.Int16 _lockingUserId, System.DateTime _timeStart, System.Int32 _timeOutSecond, System.DateTime _timeLastActivity) : this()
		{
			// Values go through the property setters, so change events fire, and the state stays
			// Added.
			DocumentId = _documentId;
			LockType = _lockType;
			LockingUserId = _lockingUserId;
			TimeStart = _timeStart;
			TimeOutSecond = _timeOutSecond;
			TimeLastActivity = _timeLastActivity;
		}
		
		/// <summary> 
		/// A simple factory method to create a new <see cref="DocumentLock"/> instance. 
		/// </summary>
		public static DocumentLock CreateDocumentLock(System.Int32 _documentId, System.String _lockType, System.Int16 _lockingUserId, System.DateTime _timeStart, System.Int32 _timeOutSecond, System.DateTime _timeLastActivity)
		{
			// Same as the constructor. The setters run on a fresh DocumentLock, whose state is
			// Added.
			DocumentLock newDocumentLock = new DocumentLock();
			newDocumentLock.DocumentId = _documentId;
			newDocumentLock.LockType = _lockType;
			newDocumentLock.LockingUserId = _lockingUserId;
			newDocumentLock.TimeStart = _timeStart;
			newDocumentLock.TimeOutSecond = _timeOutSecond;
			newDocumentLock.TimeLastActivity = _timeLastActivity;
			return newDocumentLock;
		}
		#endregion

		#region Validation Rules
		/// <summary>
		/// Adds validation rules for the object.
		/// </summary>
		protected override void AddValidationRules()
		{
			// The limit of 50 matches the column length declared on LockType.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("LockType", "Lock Type"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LockType", "Lock Type", 50));
		}

		#endregion	
		
		#region Data Properties
		/// <summary>
		/// Gets the name of the corresponding data table.
		/// </summary>
		/// <value>The name of the table.</value>
		[XmlIgnore]
		[BrowsableAttribute(false)]
		public override string TableName
		{
			get { return "Document_Lock"; }
		}

		/// <summary>
		/// Gets an array of all the columns
		/// </summary>
		/// <value>The name of the columns.</value>
		[XmlIgnore]
		[BrowsableAttribute(false)]
		public override string[] TableColumns
		{
			get
			{
				// These names are listed in the same order as the DocumentLockColumn members.
				return new String[] { "Document_ID", "Lock_Type", "Locking_User_ID", "Time_Start", "Time_Out_Second", "Time_Last_Activity" };
			}
		}
		#endregion
	
		#region Events 				
		#region OnCancelAddNew		
		
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when the entity is not saved and the CancelAddNew method is called.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;
		
		///<summary>
		/// Called when is not saved and the CancelAddNew method is called.
		///</summary>
		///<remarks>Raises the CancelAddNew event. </remarks>
		public void OnCancelAddNew()
		{
			// The handler is copied to a local first so that a concurrent unsubscribe cannot null
			// it between the check and the call.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion			
		#region IEditableObject Members
		///<summary>
		///Begins an edit on an object.
		///</summary>
		void IEditableObject.BeginEdit()
		{
			// Repeated BeginEdit calls keep the first snapshot, so a cancel reverts to the state
			// before the first call.
			if(!inTxn)
			{
				backupData = entityData.Clone() as DocumentLockEntityData;
				inTxn = true;
			}
		}
		
		///<summary>
		///Discards changes since the last time the System.Data.IEditableObject.BeginEdit() method.
		///</summary>
		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// The snapshot object itself becomes the current data; it is not copied.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row added through the binding list and then cancelled is removed from its
				// collection.
				if(bindingIsNew)
				{
					if(parentCollection != null) parentCollection.Remove((DocumentLock)this);
				}
			}
		}
		
		///<summary>
		///Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		///</summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;

				// EntityState is changed only when something was actually modified. bindingIsNew
				// is cleared in either case.
				if(IsDirty)
				{
					if (bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
						this.EntityState = EntityState.Changed;				
				}
				bindingIsNew = false;
				inTxn = false;
			}
		}		
		#endregion
		#endregion	
	
		#region Parent Property
		/// <summary>
		/// Gets or sets the ParentCollection
		/// </summary>
		[XmlIgnore]
		[BrowsableAttribute(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<DocumentLock>; }
		}
		
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// Changes made inside an edit are not pushed to the collection. Only changes made
				// outside an edit are reported through the ColumnChanged path.
				if (!inTxn && parentCollection != null)
				{
					parentCollection.EntityChanged(this as DocumentLock);
				}
			}
		}
		#endregion	
	
		#region DeepCopy Methods
		/// <summary>
		/// Creates a new <see cref="DocumentLock"/> instance based on current one.
		/// </summary>
		/// <remarks>This method takes care of multiple reference to the same related item. </remarks>
		protected virtual DocumentLock Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentLock copy = new DocumentLock();
			// The copy is registered before related objects are copied, so a related object that
			// points back here reuses this copy instead of recursing.
			existingCopies.Add(this, copy);
			// Events are suppressed so that filling the copy does not raise ColumnChanging or
			// ColumnChanged, or touch tracking.
			copy.SuppressEntityEvents = true;						
			
			copy.DocumentId = DocumentId;
			copy.OriginalDocumentId = OriginalDocumentId;
			copy.LockType = LockType;
			copy.LockingUserId = LockingUserId;
			copy.TimeStart = TimeStart;
			copy.TimeOutSecond = TimeOutSecond;
			copy.TimeLastActivity = TimeLastActivity;
			if(DocumentIdSource != null && existingCopies.Contains(DocumentIdSource))
				copy.DocumentIdSource = existingCopies[DocumentIdSource] as DocumentInfo;
			else
				copy.DocumentIdSource = MakeCopyOf(DocumentIdSource, existingCopies) as DocumentInfo;
			if(LockingUserIdSource != null && existingCopies.Contains(LockingUserIdSource))
				copy.LockingUserIdSource = existingCopies[LockingUserIdSource] as UserInfo;
			else
				copy.LockingUserIdSource = MakeCopyOf(LockingUserIdSource, existingCopies) as UserInfo;
			// The state is copied last, overriding the Added state the new instance started with.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentLock"/> instance based on current one.
		/// </summary>
		/// <remarks>This method takes care of multiple reference to the same related item. </remarks>
		public virtual DocumentLock Copy()
		{
			return Copy(null);
		}
		
		#region Static Cloning Methods

		#region Clone Methods
		
			/// <summary>
			/// Clone a new instance for base class for usage in wrapper.
			/// </summary>
			public object Clone()
			{
				return this.Copy((IDictionary)null);
			}

			/// <summary>
			/// Clone a new instance for base class for usage in wrapper.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				return this.Copy(existingCopies);
			}
		
		#endregion

		#region Make Copy Of

		/// <summary>
		/// Create a Copy for an object, it must support Clone or ICloneableEx
		/// </summary>
		/// <param name="x">The value.</param>
		/// <returns>A copy for an object, it must support Clone or ICloneableEx - otherwise a NotSupportedException exception will be thrown</returns>
		public static object MakeCopyOf(object x)
		{
			if ( x == null )
				return null;
			if( x is ICloneable )
			{
				// Without a dictionary of existing copies, shared references are copied once per
				// reference.
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}

		}

		/// <summary>
		/// Create a Copy for an object, it must support Clone or ICloneableEx
		/// </summary>
		/// <param name="x">The value.</param>
		/// <param name="existingCopies">A Hashtable of existing copies, this is used to make sure that if an 
		///		there are multiple reference to an object, only 1 copy is created</param>
		/// <returns>A copy for an object, it must support Clone or ICloneableEx - otherwise a NotSupportedException exception will be thrown</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{	
			if ( x == null )
				return null;
			if ( existingCopies != null && existingCopies.Contains(x) )
				return existingCopies[x];

			// ICloneableEx is preferred so the same existingCopies dictionary is shared across the
			// whole graph.
			if(x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if( x is ICloneable )
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}
		#endregion		
			
		#endregion				

		/// <summary>
		/// Creates a deep copy of the current <see cref="DocumentLock"/> instance.
		/// </summary>
		public virtual DocumentLock DeepCopy()
		{
			return EntityHelper.Clone<DocumentLock>(this as DocumentLock);
		}
		#endregion		
		
		#region Misc Methods
		
		#region CancelChanges
		///<summary>
		/// Revert the changes for this entity and it's child entities. 
		///</summary>
		///<remarks>
		///If the entity is added, it will remove this object from the current associated collection.
		///</remarks>
		public override void CancelChanges()
		{
			// Any pending edit ends first. The data is then reset to the AcceptChanges snapshot,
			// or to empty Added data if no snapshot exists.
			IEditableObject editableObj = this;
			editableObj.CancelEdit();
			entityData = null;
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as DocumentLockEntityData;
			}
			else
			{
				entityData = new DocumentLockEntityData();
			}
		}

		#endregion
		
		#region AcceptChanges
		///<summary>
		/// Accept the changes for this entity and it's child entities. 
		///</summary>
		public override void AcceptChanges()
		{
			// The snapshot is cloned, so later edits to entityData do not change it.
			base.AcceptChanges();
			this._originalData = null;
			_originalData = entityData.Clone() as DocumentLockEntityData;
		}
		#endregion		
		
		#region RevertPropertyValue
		#region IsPropertyChanged
		/// <summary>
		/// Determines if a column value has changed
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		///     <c>true</c> if changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentLockColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
				case DocumentLockColumn.DocumentId:
				    return entityData.DocumentId != _originalData.DocumentId;
				case DocumentLockColumn.LockType:
				    return entityData.LockType != _originalData.LockType;
				case DocumentLockColumn.LockingUserId:
				    return entityData.LockingUserId != _originalData.LockingUserId;
				case DocumentLockColumn.TimeStart:
				    return entityData.TimeStart != _originalData.TimeStart;
				case DocumentLockColumn.TimeOutSecond:
				    return entityData.TimeOutSecond != _originalData.TimeOutSecond;
				case DocumentLockColumn.TimeLastActivity:
				    return entityData.TimeLastActivity != _originalData.TimeLastActivity;
			    default:
				    return false;
			}
		}
		
		/// <summary>
		/// Determines if a column value has changed
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>
		///     <c>true</c> if changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into a DocumentLockColumn member; names that map to no column
			// fall through to the default case and return false.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentLockColumn>(columnName));
		}
		#endregion		

		#region HasDataChanged
		/// <summary>
		/// Determines if the object has changed
		/// </summary>
		/// <returns>
		///     <c>true</c> if changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged() 
		{
			if (_originalData == null)
				return true;
			bool changed = false;
			changed = changed || entityData.DocumentId != _originalData.DocumentId;
			changed = changed || entityData.LockType != _originalData.LockType;
			changed = changed || entityData.LockingUserId != _originalData.LockingUserId;
			changed = changed || entityData.TimeStart != _originalData.TimeStart;
			changed = changed || entityData.TimeOutSecond != _originalData.TimeOutSecond;
			changed = changed || entityData.TimeLastActivity != _originalData.TimeLastActivity;
			return changed;
		}
		#endregion		

		#region GetOriginalEntity
		/// <summary>
		/// Returns a copy of object with the original data which is the data retrieved from the persistence. 
		/// </summary>
		public DocumentLock GetOriginalEntity()
		{
			// The original entity is rebuilt from the snapshot. Without a snapshot, a clone of the
			// current values is returned.
			if (_originalData != null)
				return CreateDocumentLock(_originalData.DocumentId, _originalData.LockType, _originalData.LockingUserId, _originalData.TimeStart, _originalData.TimeOutSecond, _originalData.TimeLastActivity);
			return (DocumentLock) this.Clone();
		}
		#endregion
		#endregion
		#region Equals Method
		///<summary>
		/// Indicates whether this instance and a specified object are equal.
		///</summary>
		///<returns>
		/// true if obj and this instance are the same type and represent the same value; otherwise, false.
		///</returns>
		///<param name="Object1">Another object to compare to. </param>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object Object1)
		{
			// DBNull and non-DocumentLockBase objects always compare unequal.
			if(Object1 != null && Object1 != DBNull.Value && Object1 is DocumentLockBase)
				return ValueEquals(this, (DocumentLockBase)Object1);
			return false;
		}
        #endregion		
        
        #region GetHashCode Method
		///<summary>
		/// Returns the Hash code for this instance.
		///</summary>
		///<returns>
		/// A 32-bit signed integer hash code.
		///</returns>
		///<remarks>
		/// This method was overrided in order to make the proper compare between two entity objects.
		/// It's generated based in the primary keys, columns, one to many columns and many to many properties.
		///</remarks>
		public override int GetHashCode()
		{
			// The hash comes from mutable columns, so changing a column while the entity is in a
			// hash-based collection leaves it under the wrong bucket.
			return
					DocumentId.GetHashCode() ^
					LockType.GetHashCode() ^
					LockingUserId.GetHashCode() ^
					TimeStart.GetHashCode() ^
					TimeOutSecond.GetHashCode() ^
					TimeLastActivity.GetHashCode();
		}
		#endregion		
		#region Equals Override
		/// <summary>
		/// Determines whether the specified <see cref="T:DocumentLock"></see> instances are considered equal.
		/// </summary>
		/// <param name="toObject">The <see cref="T:DocumentLock"></see> to compare with the current <see cref="T:DocumentLock"></see>.</param>
		/// <returns>
		/// 	<c>true</c> if both <see cref="T:DocumentLock"></see> are same; otherwise, <c>false</c>.
		/// </returns>
		public virtual new bool Equals(DocumentLockBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}
			
		/// <summary>
		/// Compares two <see cref="T:DocumentLock"></see> objects to determine whether they are the same.
		/// </summary>
		/// <param name="Object1">The DocumentLock to compare with Object2.</param>
		/// <param name="Object2">The DocumentLock to compare with Object1.</param>
		/// <returns>A <see cref="System.Boolean"/> indicating whether the two <see cref="T:DocumentLock"></see> objects are considered equal.</returns>

		/// <remarks>The default compare returns false if there are any differences in the non-key columns.</remarks>
		
		///<remarks>
		/// This method was overrided in order to make the proper compare between two entity objects.
		/// It's generated based in the primary keys, columns, one to many columns and many to many properties.
		///</remarks>
		public static bool ValueEquals(DocumentLockBase Object1, DocumentLockBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;

			// This branch handles the case where exactly one side is null.
			if ((Object1 == null) ^ (Object2 == null))
				return false;
			// All six columns are compared. The related Source objects and EntityState are
			// ignored.
			bool equal = true;

			if (Object1.DocumentId != Object2.DocumentId)
				equal = false;

			if (Object1.LockType != Object2.LockType)
				equal = false;

			if (Object1.LockingUserId != Object2.LockingUserId)
				equal = false;

			if (Object1.TimeStart != Object2.TimeStart)
				equal = false;

			if (Object1.TimeOutSecond != Object2.TimeOutSecond)
				equal = false;

			if (Object1.TimeLastActivity != Object2.TimeLastActivity)
				equal = false;
	
			return equal;
		}
		#endregion		

#region ISite interface
		///<summary>
		/// 
		///</summary>
		/// <exclude/>
		[XmlIgnore]
		[SoapIgnore]
		[BrowsableAttribute(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion	

		#region IDisposable Members
		///<summary>
		/// Occurs when the entity is disposed.
		///</summary>
		///<filterpriority>2</filterpriority>
		[field: NonSerializedAttribute()]
		public virtual event System.EventHandler Disposed;
		
		///<summary>
		///Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		///</summary>
		public virtual void Dispose() 
		{
			// The collection reference is dropped before Disposed handlers run.
			parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		///<summary>
		///Dispose(bool disposing) executes in two distinct scenarios.
		///If disposing equals true, the method has been called directly
		///or indirectly by a user's code. Managed and unmanaged resources
		///can be disposed.
		///
		///If disposing equals false, the method has been called by the 
		///runtime from inside the finalizer and you should not reference 
		///other objects. Only unmanaged resources can be disposed.
		///</summary>
		protected virtual void Dispose(bool disposing)
		{
		  if (disposing)
		  {
		    EventHandler handler = Disposed;
		    if(null != handler) 
		    	handler(this, EventArgs.Empty);
		  }
		}
		#endregion				
		#endregion		
		#region EntityId property
		/// <summary>
		/// 	Provide a shortcut to get or set the entity primary key values.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentLockKey EntityId
		{
			get
			{		
				// The key is created lazily and bound to this entity, so writes through the key
				// reach DocumentId.
				if (_entityId == null)
				{
					_entityId = new DocumentLockKey(this);
				}

				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// An assigned key is bound to this entity, so its DocumentId setter writes
					// through.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		#region EntityState Property		
		
		/// <summary>
		/// Gets or sets the <see cref="EntityState"/> property.
		/// </summary>
		/// <value>The <see cref="EntityState"/> property for this entity.</value> 
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState;}
			
			set { entityData.EntityState = value;}
		}
		
		#endregion
		#region EntityTrackingKey
		/// <summary>
		/// Gets or sets a value used as 
		///  the key used for entity tracking.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once on first read from DocumentId, for example
				// "DocumentLock|42". It does not follow later DocumentId changes.
				if ((object)entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentLock").Append("|").Append(DocumentId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the key cannot be cleared this way.
				if ((object)value != null)
					entityTrackingKey = value;
			}
		}
		#endregion	

		#region ToString Method

		///<summary>
		/// Creates and returns a string representation of the current entity.
		///</summary>
		///<returns>
		/// String representation of the curerent entity
		///</returns>
		public override string ToString()
		{ 		
			// Placeholder {7} is the runtime type and {6} is the newline. The error line {8}
			// appears only when Error is non-empty.
			return string.Format(CultureInfo.InvariantCulture, @"{7}{6}- DocumentId: {0}{6}- LockType: {1}{6}- LockingUserId: {2}{6}- TimeStart: {3}{6}- TimeOutSecond: {4}{6}- TimeLastActivity: {5}{6}{8}", DocumentId, LockType, LockingUserId, TimeStart, TimeOutSecond, TimeLastActivity, Environment.NewLine, GetType(), (Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)));
		}
		#endregion
		
		#region IEntityId<DocumentLockKey> Members
		
		private DocumentLockKey _entityId;
		#endregion		


		#region OnColumnChanging Column
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column name</param>
		public virtual void OnColumnChanging(DocumentLockColumn column)
		{
			OnColumnChanging(column, null);
		}
		#endregion

		#region OnColumnChanged Column
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column name</param>
		public virtual void OnColumnChanged(DocumentLockColumn column)
		{
			OnColumnChanged(column, null);
		}
		#endregion

		#region OnColumnChanging Column & Object Value
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column name</param>
		/// <param name="value">The property value (will be boxed).</param>
		public virtual void OnColumnChanging(DocumentLockColumn column, object value)
		{
			// When change tracking is off, a tracked non-Added entity leaves the entity manager
			// before its first column change.
			if (IsEntityTracked
				&& this.EntityState != EntityState.Added
					&& !EntityManager.TrackChangedEntities
				)
				EntityManager.StopTracking(entityTrackingKey);
			if (!SuppressEntityEvents)
			{
				DocumentLockEventHandler handler = ColumnChanging;
				if ((object)handler != null)
				{
					handler(this, new DocumentLockEventArgs(column, value));
				}
			}
		}
		#endregion

		#region OnColumnChanged Column & Object Value
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column name</param>
		/// <param name="value">The property value (will be boxed).</param>
		public virtual void OnColumnChanged(DocumentLockColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentLockEventHandler handler = ColumnChanged;
				if ((object)handler != null)
				{
					handler(this, new DocumentLockEventArgs(column, value));
				}
				// The collection is notified after ColumnChanged handlers have run.
				OnEntityChanged();
			}
		}
		#endregion		
		#region DocumentLockEntityData class
		/// <summary>
		/// This class is used internally by <see cref="DocumentLockBase"/> instance.
		/// </summary>
		[Serializable]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class DocumentLockEntityData: ICloneable, ICloneableEx
		{


			/// <summary> 
			/// 
			/// </summary>
			public System.Int32 DocumentId = 0;
			/// <summary> 
			/// 
			/// </summary>
			public System.Int32 OriginalDocumentId = 0;
			/// <summary> 
			/// 
			/// </summary>
			public System.String LockType = string.Empty;
			/// <summary> 
			/// 
			/// </summary>
			public System.Int16 LockingUserId = 0;
			/// <summary> 
			/// 
			/// </summary>
			public System.DateTime TimeStart = DateTime.MinValue;
			/// <summary> 
			/// 
			/// </summary>
			public System.Int32 TimeOutSecond = 0;
			/// <summary> 
			/// 
			/// </summary>
			public System.DateTime TimeLastActivity = DateTime.MinValue;
			/// <summary> 
			/// 
			/// </summary>
			private DocumentInfo _documentIdSource = null;
			/// <summary> 
			/// 
			/// </summary>
			private UserInfo _lockingUserIdSource = null;
			
			/// <summary>
			/// Initializes a new instance of the <see cref="DocumentLockEntityData"/> class.
			/// </summary>
			public DocumentLockEntityData()
			{}
			/// <summary>
			/// Gets or sets the related document.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentInfo DocumentIdSource
			{
				get { return _documentIdSource; }
				set { _documentIdSource = value; }
			}
			/// <summary>
			/// Gets or sets the related locking user.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual UserInfo LockingUserIdSource
			{
				get { return _lockingUserIdSource; }
				set { _lockingUserIdSource = value; }
			}
			#region Clone Methods
			
			/// <summary>
			/// Clone a new instance for entity data for usage in DeepCopy method.
			/// </summary>
			public object Clone()
			{
				// Related objects are copied independently here, so shared references become
				// separate copies.
				DocumentLockEntityData copy = new DocumentLockEntityData();
				copy.DocumentId = this.DocumentId;
				copy.OriginalDocumentId = this.OriginalDocumentId;
				copy.LockType = this.LockType;
				copy.LockingUserId = this.LockingUserId;
				copy.TimeStart = this.TimeStart;
				copy.TimeOutSecond = this.TimeOutSecond;
				copy.TimeLastActivity = this.TimeLastActivity;
				if(this.DocumentIdSource != null)
					copy.DocumentIdSource = DocumentLockBase.MakeCopyOf(this.DocumentIdSource) as DocumentInfo;
				if(this.LockingUserIdSource != null)
					copy.LockingUserIdSource = DocumentLockBase.MakeCopyOf(this.LockingUserIdSource) as UserInfo;
				// EntityState is carried over, so a restored snapshot keeps its state.
				copy.EntityState = this.EntityState;
				return copy;
			}
		
		
			/// <summary>
			/// Clone a new instance for entity data for usage in DeepCopy method.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();
				DocumentLockEntityData copy = new DocumentLockEntityData();
				copy.DocumentId = this.DocumentId;
				copy.OriginalDocumentId = this.OriginalDocumentId;
				copy.LockType = this.LockType;
				copy.LockingUserId = this.LockingUserId;
				copy.TimeStart = this.TimeStart;
				copy.TimeOutSecond = this.TimeOutSecond;
				copy.TimeLastActivity = this.TimeLastActivity;
				if(this.DocumentIdSource != null && existingCopies.Contains(this.DocumentIdSource))
					copy.DocumentIdSource = existingCopies[this.DocumentIdSource] as DocumentInfo;
				else
					copy.DocumentIdSource = DocumentLockBase.MakeCopyOf(this.DocumentIdSource, existingCopies) as DocumentInfo;
				if(this.LockingUserIdSource != null && existingCopies.Contains(this.LockingUserIdSource))
					copy.LockingUserIdSource = existingCopies[this.LockingUserIdSource] as UserInfo;
				else
					copy.LockingUserIdSource = DocumentLockBase.MakeCopyOf(this.LockingUserIdSource, existingCopies) as UserInfo;
				copy.EntityState = this.EntityState;
				return copy;
			}
			#endregion
				
			/// <summary>
			/// The EntityState of the current instance.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			/// <summary>
			/// Gets or sets the EntityState for the current instance.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		
		}
		#endregion
	}
}
