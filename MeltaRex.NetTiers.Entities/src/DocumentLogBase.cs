using System;
using System.Data;
using System.Data.Common;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		Encapsulates the 'Document_Log' table
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentLogBase : EntityBase, IDocumentLog, IEntityId<DocumentLogKey>, IEntity, ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region DocumentLogEntityData class (inner class)
		/// <summary>
		/// Holds data storage for DocumentLog object.
		/// </summary>
		[Serializable]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentLogEntityData : ICloneable, ICloneableEx
		{
			///<summary>
			/// Current Entity State
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
		
			#region Private Members
			/// <summary>
			/// Holds data storage for LogId property. 
			/// Implements backing storage for the '<see cref="DocumentLogBase.LogId"/>' property. 
			/// Parent primary key property that is associated with database table.
			/// This type supports the class infrastructure and is not intended to be used directly from your code.
			/// </summary>
			public int LogId;
			
			/// <summary>
			/// Holds data storage for DocumentId property. 
			/// Implements backing storage for the '<see cref="DocumentLogBase.DocumentId"/>' property. 
			/// </summary>
			public int DocumentId = 0;
			
			/// <summary>
			/// Holds data storage for OperationType property. 
			/// Implements backing storage for the '<see cref="DocumentLogBase.OperationType"/>' property. 
			/// Length: 50.
			/// </summary>
			public string OperationType = string.Empty;

			/// <summary>
			/// Holds data storage for LogDate property. 
			/// Implements backing storage for the '<see cref="DocumentLogBase.LogDate"/>' property. 
			/// </summary>
			public DateTime LogDate = DateTime.MinValue;
			
			/// <summary>
			/// Holds data storage for LogUserId property. 
			/// Implements backing storage for the '<see cref="DocumentLogBase.LogUserId"/>' property. 
			/// </summary>
			public short LogUserId = 0;
			
			/// <summary>
			/// Holds data storage for LogUserDisplayName property. 
			/// Implements backing storage for the '<see cref="DocumentLogBase.LogUserDisplayName"/>' property. 
			/// Length: 500.
			/// </summary>
			public string LogUserDisplayName = string.Empty;

			
			/// <summary>
			/// Holds data storage for DocumentIdSource property. 
			/// Implements backing storage for the '<see cref="DocumentIdSource"/>' property. 
			/// </summary>
			private DocumentInfo _documentIdSource = null;
			
			/// <summary>
			/// Holds data storage for LogUserIdSource property. 
			/// Implements backing storage for the '<see cref="LogUserIdSource"/>' property. 
			/// </summary>
			private UserInfo _logUserIdSource = null;
			
			#endregion
			
			#region Properties
			/// <summary>
			///	Holds data storage for <see cref="DocumentLogBase.DocumentIdSource">DocumentLogBase.DocumentIdSource</see> property.
			/// </summary>
			[System.Xml.Serialization.XmlIgnore]
			[System.ComponentModel.Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.DocumentInfo DocumentIdSource
			{
				get { return this._documentIdSource; }
				set { this._documentIdSource = value; }
			}
			
			/// <summary>
			///	Holds data storage for <see cref="DocumentLogBase.LogUserIdSource">DocumentLogBase.LogUserIdSource</see> property.
			/// </summary>
			[System.Xml.Serialization.XmlIgnore]
			[System.ComponentModel.Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.UserInfo LogUserIdSource
			{
				get { return this._logUserIdSource; }
				set { this._logUserIdSource = value; }
			}
			
			#endregion

			#region ICloneable Members
			/// <summary>
			/// This method is a member of the <see cref="ICloneable" /> interface 
			/// and returns a new instance object that is a copy of the current instance.
			/// </summary>
			/// <remarks>
			/// Changing properties and performing operations on the clone will
			/// not affect the properties and operations of the original project.
			/// </remarks>
			/// <returns>A new object that is a copy of this instance.</returns>
			[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "By Design" )]
			public object Clone()
			{
				// String fields are shared references. Strings are immutable, so this still
				// behaves as a full copy of the values.
				DocumentLogEntityData _tmp = new DocumentLogEntityData();
				
				_tmp.LogId = this.LogId;
				_tmp.DocumentId = this.DocumentId;
				_tmp.OperationType = this.OperationType;
				_tmp.LogDate = this.LogDate;
				_tmp.LogUserId = this.LogUserId;
				_tmp.LogUserDisplayName = this.LogUserDisplayName;

				// Without a dictionary, each parent object is cloned on its own, so two references
				// to the same parent become two separate copies.
				if( this.DocumentIdSource != null )
					_tmp.DocumentIdSource = MakeCopyOf( this.DocumentIdSource ) as DocumentInfo;
				if( this.LogUserIdSource != null )
					_tmp.LogUserIdSource = MakeCopyOf( this.LogUserIdSource ) as UserInfo;

				// The state is carried over, so a clone of a Changed or Deleted record keeps that
				// state and is not reset to Added.
				_tmp.EntityState = this.EntityState;				

				return _tmp;
			}

			/// <summary>
			/// This methods is a member of the <see cref="ICloneableEx" /> interface and is
			/// used to handle circular references.
			/// </summary>
			/// <remarks>
			/// The copies method accepts a dictionary of existing copies that is used to
			/// avoid problems when dealing with serializing object trees
			/// with circular references.
			/// </remarks>
			/// <param name="existingCopies">A dictionary of existing copies.</param>
			/// <returns>A copy of the current instance.</returns>
			[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "By Design" )]
			public object Clone( IDictionary existingCopies )
			{
				if( existingCopies == null )
					existingCopies = new Hashtable();

				DocumentLogEntityData _tmp = new DocumentLogEntityData();
				
				_tmp.LogId = this.LogId;
				_tmp.DocumentId = this.DocumentId;
				_tmp.OperationType = this.OperationType;
				_tmp.LogDate = this.LogDate;
				_tmp.LogUserId = this.LogUserId;
				_tmp.LogUserDisplayName = this.LogUserDisplayName;

				// Same sharing rule as the entity copy. A parent already present in existingCopies
				// is reused, and a null parent falls to MakeCopyOf, which returns null.
				if( this.DocumentIdSource != null && existingCopies.Contains( this.DocumentIdSource ) )
					_tmp.DocumentIdSource = existingCopies[this.DocumentIdSource] as DocumentInfo;
				else
					_tmp.DocumentIdSource = MakeCopyOf( this.DocumentIdSource, existingCopies ) as DocumentInfo;
				if( this.LogUserIdSource != null && existingCopies.Contains( this.LogUserIdSource ) )
					_tmp.LogUserIdSource = existingCopies[this.LogUserIdSource] as UserInfo;
				else
					_tmp.LogUserIdSource = MakeCopyOf( this.LogUserIdSource, existingCopies ) as UserInfo;

				_tmp.EntityState = this.EntityState;				

				return _tmp;
			}
			#endregion
			
			/// <summary>
			/// Accessor Methods for EntityState.
			/// </summary>
			[Browsable(false)]
			[System.Xml.Serialization.XmlIgnore]
			public EntityState EntityState
			{
				get{ return this.currentEntityState; }
				set{ this.currentEntityState = value; }
			}
			
		}
		#endregion
		
		#region class members
			DocumentLogBase.DocumentLogEntityData entityData;		
			private DocumentLogBase.DocumentLogEntityData _originalData;
			DocumentLogBase.DocumentLogEntityData backupData;
			private string entityTrackingKey;
			/// <summary>
			/// The parent list is not serialized, so a deserialized record starts with no list to
			/// notify.
			/// </summary>
			[NonSerialized]
			private TList<DocumentLog> parentCollection;
			private DocumentLogKey _entityId;
			private bool inTxn = false;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLogBase"/> class.
		/// </summary>
		public DocumentLogBase()
		{
			// New data starts in state Added with zero ids and empty strings.
			entityData = new DocumentLogBase.DocumentLogEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLogBase"/> class.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_operationType"></param>
		/// <param name="_logDate"></param>
		/// <param name="_logUserId"></param>
		/// <param name="_logUserDisplayName"></param>
		public DocumentLogBase(int _documentId, string _operationType, DateTime _logDate, short _logUserId, string _logUserDisplayName)
		{
			entityData = new DocumentLogBase.DocumentLogEntityData();
			backupData = null;

			// Values go through the property setters, so column events fire during construction.
			// The state stays Added because only Unchanged is moved to Changed.
			this.DocumentId = _documentId;
			this.OperationType = _operationType;
			this.LogDate = _logDate;
			this.LogUserId = _logUserId;
			this.LogUserDisplayName = _logUserDisplayName;
		}
		
		/// <summary>
		/// Creates a new object using the specified parameters
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_operationType"></param>
		/// <param name="_logDate"></param>
		/// <param name="_logUserId"></param>
		/// <param name="_logUserDisplayName"></param>
		public static DocumentLog CreateDocumentLog(int _documentId, string _operationType, DateTime _logDate, short _logUserId, string _logUserDisplayName)
		{
			DocumentLog newInstance = new DocumentLog();
			
			newInstance.DocumentId = _documentId;
			newInstance.OperationType = _operationType;
			newInstance.LogDate = _logDate;
			newInstance.LogUserId = _logUserId;
			newInstance.LogUserDisplayName = _logUserDisplayName;
			
			return newInstance;
		}
		#endregion
	
		#region Properties
		
		///<summary>
		/// The DocumentId property maps to the 'Document_ID'
		/// column in the Document_Log table.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, // is primary key column
		false, // is identity column
		false // is computed column
		)]
		[Required(ErrorMessage="DocumentId is required")]
		public virtual int DocumentId
		{
			get { return entityData.DocumentId; }
			set
			{
				// Setting the same value raises no events and leaves the state as it is.
				if ( entityData.DocumentId == value)
					return;

				// ColumnChanging gets the old value before the field is written. ColumnChanged
				// gets the new value afterwards, so a handler sees both sides of the change.
				OnPropertyChanging("DocumentId");
				OnColumnChanging(Entities.DocumentLogColumn.DocumentId, entityData.DocumentId);
				entityData.DocumentId = value;
				// Only Unchanged moves to Changed. Added and Deleted records keep their state when
				// a field is set.
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(Entities.DocumentLogColumn.DocumentId, entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}
		
		///<summary>
		/// The OperationType property maps to the 'Operation_Type'
		/// column in the Document_Log table.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, // is primary key column
		false, // is identity column
		false, // is computed column
		50)]
		[Required(ErrorMessage="OperationType is required")]
		public virtual string OperationType
		{
			get { return entityData.OperationType; }
			set
			{
				if ( entityData.OperationType == value)
					return;

				OnPropertyChanging("OperationType");
				OnColumnChanging(Entities.DocumentLogColumn.OperationType, entityData.OperationType);
				entityData.OperationType = value;
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(Entities.DocumentLogColumn.OperationType, entityData.OperationType);
				OnPropertyChanged("OperationType");
			}
		}
		
		///<summary>
		/// The LogDate property maps to the 'Log_Date'
		/// column in the Document_Log table.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, // is primary key column
		false, // is identity column
		false // is computed column
		)]
		[Required(ErrorMessage="LogDate is required")]
		public virtual DateTime LogDate
		{
			get { return entityData.LogDate; }
			set
			{
				if ( entityData.LogDate == value)
					return;

				OnPropertyChanging("LogDate");
				OnColumnChanging(Entities.DocumentLogColumn.LogDate, entityData.LogDate);
				entityData.LogDate = value;
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(Entities.DocumentLogColumn.LogDate, entityData.LogDate);
				OnPropertyChanged("LogDate");
			}
		}
		
		///<summary>
		/// The LogUserId property maps to the 'Log_User_ID'
		/// column in the Document_Log table.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, // is primary key column
		false, // is identity column
		false // is computed column
		)]
		[Required(ErrorMessage="LogUserId is required")]
		public virtual short LogUserId
		{
			get { return entityData.LogUserId; }
			set
			{
				if ( entityData.LogUserId == value)
					return;

				OnPropertyChanging("LogUserId");
				OnColumnChanging(Entities.DocumentLogColumn.LogUserId, entityData.LogUserId);
				entityData.LogUserId = value;
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(Entities.DocumentLogColumn.LogUserId, entityData.LogUserId);
				OnPropertyChanged("LogUserId");
			}
		}
		
		///<summary>
		/// The LogUserDisplayName property maps to the 'Log_User_Display_Name'
		/// column in the Document_Log table.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, // is primary key column
		false, // is identity column
		false, // is computed column
		500)]
		[Required(ErrorMessage="LogUserDisplayName is required")]
		public virtual string LogUserDisplayName
		{
			get { return entityData.LogUserDisplayName; }
			set
			{
				if ( entityData.LogUserDisplayName == value)
					return;

				OnPropertyChanging("LogUserDisplayName");
				OnColumnChanging(Entities.DocumentLogColumn.LogUserDisplayName, entityData.LogUserDisplayName);
				entityData.LogUserDisplayName = value;
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(Entities.DocumentLogColumn.LogUserDisplayName, entityData.LogUserDisplayName);
				OnPropertyChanged("LogUserDisplayName");
			}
		}
		
		///<summary>
		/// The LogId property maps to the 'Log_ID'
		/// column in the Document_Log table.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(true, // is primary key column
		true, // is identity column
		false // is computed column
		)]
		[System.ComponentModel.ReadOnly(false)]
		[Required(ErrorMessage="LogId is required")]
		public virtual int LogId
		{
			get { return entityData.LogId; }
			set
			{
				// This early return also ends the round trip with DocumentLogKey.LogId, which
				// writes the same value back into this property.
				if ( entityData.LogId == value )
					return;

				OnPropertyChanging("LogId");
				OnColumnChanging(Entities.DocumentLogColumn.LogId, entityData.LogId);
				entityData.LogId = value;
				// The local field is written before the key is updated. The key's LogId setter
				// writes back into this property, and that call returns at the equality check
				// above because the value already matches, so the two never recurse. For example,
				// setting LogId to 7 stores 7 here, then EntityId.LogId = 7 calls back LogId = 7,
				// which exits at once.
				EntityId.LogId = value;
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(Entities.DocumentLogColumn.LogId, entityData.LogId);
				OnPropertyChanged("LogId");
			}
		}
		
		/// <summary>
		/// Represents the parent MeltaRex.NetTiers.Entities.DocumentInfo object based upon the DocumentLogBase.DocumentId.
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public virtual MeltaRex.NetTiers.Entities.DocumentInfo DocumentIdSource
		{
			get	{ return entityData.DocumentIdSource; }
			set	{ entityData.DocumentIdSource = value; }
		}
		
		/// <summary>
		/// Represents the parent MeltaRex.NetTiers.Entities.UserInfo object based upon the DocumentLogBase.LogUserId.
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public virtual MeltaRex.NetTiers.Entities.UserInfo LogUserIdSource
		{
			get	{ return entityData.LogUserIdSource; }
			set	{ entityData.LogUserIdSource = value; }
		}
		#endregion
	
		#region AddValidationRules
		/// <summary>
		/// Add Validation Rules for this type.
		/// </summary>
		protected override void AddValidationRules()
		{
			// These rules mirror the lengths of 50 and 500 declared on the properties. Empty
			// strings pass NotNull.
			this.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("OperationType", "Operation Type"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("OperationType", "Operation Type", 50));
			this.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("LogUserDisplayName", "Log User Display Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LogUserDisplayName", "Log User Display Name", 500));		
		}
		#endregion

		#region TableName
		/// <summary>
		/// Gets the name of the underlying databsource table that this type maps to.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Document_Log"; }
		}
		#endregion
		
		#region TableColumns
		/// <summary>
		/// String array of column names used by the underlying Entity type
		/// </summary>        
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get {
				// The order follows the property order, with the identity column Log_ID last and
				// not first.
				return new string[] {
				"Document_ID", 
				"Operation_Type", 
				"Log_Date", 
				"Log_User_ID", 
				"Log_User_Display_Name", 
				"Log_ID"
				};
			}
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		[field:NonSerializedAttribute()]
		public event DocumentLogBase.CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raised when a new item in the list is cancelled. 
		/// </summary>
		public void OnCancelAddNew()
		{
			// Suppressed events also silence CancelAddNew.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		#region IEditableObject interface
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// A snapshot is taken only on the first BeginEdit. Repeated BeginEdit calls inside
				// one edit keep the earliest state, so CancelEdit rolls back to where the edit
				// began.
				backupData = entityData.Clone() as DocumentLogBase.DocumentLogEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The snapshot object itself becomes the live data; it is not cloned again. This
				// is why backupData is cleared just after, so one snapshot is never restored
				// twice.
				entityData = backupData;
				backupData = null;

				inTxn = false;
				// A row added through binding and then cancelled is taken out of its list.
				// Otherwise an empty, never-committed record would remain there.
				if (bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove((DocumentLog)(object)this);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// The state changes only when the data is dirty. A committed new binding row
				// becomes Added, and an existing Unchanged row becomes Changed. Deleted and Added
				// states are left alone.
				if (IsDirty)
				{
					if (bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if ( EntityState == EntityState.Unchanged )
						EntityState = EntityState.Changed;
				}

				// Cleared whether or not anything was dirty, so the next BeginEdit is treated as
				// an edit of an existing row.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		#endregion

		#region Collection Property
		/// <summary>
		/// Gets or sets the parent <see cref="TList&lt;DocumentLog&gt;"/> instance.
		/// </summary>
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
				this.parentCollection = value as TList<DocumentLog>;
			}
		}
		
		/// <summary>
		/// Called when the object is changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// Don't do any of this if we're in a transaction, these actions
			//  do not belong in a transaction.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				// The parent list is only told about changes made outside an IEditableObject edit.
				// Changes inside an edit are committed or rolled back together.
				parentCollection.EntityChanged(this as DocumentLog);
			}
		}
		#endregion
		#region Copy methods

		/// <summary>
		/// Returns a copy of the current entity.
		/// </summary>
		/// <param name="existingCopies">A list of existing copies to avoid cyclical references and multiple copies of objects.</param>
		/// <returns>A copy of the current entity.</returns>
		/// <remarks>
		/// This method is a needed to avoid cyclical references when
		/// cloning deep objects trees.
		/// </remarks>
		protected virtual DocumentLog Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			DocumentLog newCopy = new DocumentLog();
			// The copy is registered before the parent objects are copied. That way, any path in
			// the object graph that leads back to this entity gets newCopy and does not start a
			// second copy. Add throws if this entity is already a key in the dictionary.
			existingCopies.Add(this, newCopy);
			
			// Events are off while the fields are filled, so the copy raises no
			// ColumnChanging/ColumnChanged events and does not notify a parent list.
			newCopy.SuppressEntityEvents = true;
			newCopy.DocumentId = this.DocumentId;
			newCopy.OperationType = this.OperationType;
			newCopy.LogDate = this.LogDate;
			newCopy.LogUserId = this.LogUserId;
			newCopy.LogUserDisplayName = this.LogUserDisplayName;
			newCopy.LogId = this.LogId;
			// A parent already copied elsewhere in the same graph is shared, not copied again. A
			// null parent takes the else branch, where MakeCopyOf returns null.
			if (DocumentIdSource != null && existingCopies.Contains(this.DocumentIdSource))
				newCopy.DocumentIdSource = existingCopies[this.DocumentIdSource] as DocumentInfo;
			else
				newCopy.DocumentIdSource = MakeCopyOf(this.DocumentIdSource, existingCopies) as DocumentInfo;
			if (LogUserIdSource != null && existingCopies.Contains(this.LogUserIdSource))
				newCopy.LogUserIdSource = existingCopies[this.LogUserIdSource] as UserInfo;
			else
				newCopy.LogUserIdSource = MakeCopyOf(this.LogUserIdSource, existingCopies) as UserInfo;

			// The state is copied last, after all the setters have run, so the copy ends with
			// exactly the source's state whatever the setters did to it.
			newCopy.EntityState = this.EntityState;
			newCopy.SuppressEntityEvents = false;
			return newCopy;
		}

		/// <summary>
		/// Returns a copy of the current entity.
		/// </summary>
		/// <returns>A copy of the current entity.</returns>
		public virtual DocumentLog Copy()
		{
			return this.Copy(null);
		}

		#region ICloneable Implementation
		///<summary>
		///Returns a Copy of the current entity.
		///</summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
	    {
            return this.Copy(null);			
	    }

		/// <summary>
		/// This methods is a member of the <see cref="ICloneableEx" /> interface and is
		/// used to handle circular references.
		/// </summary>
		/// <remarks>
		/// The copies method accepts a dictionary of existing copies that is used to
		/// avoid problems when dealing with serializing object trees
		/// with circular references.
		/// </remarks>
		/// <param name="existingCopies">A dictionary of existing copies.</param>
		/// <returns>A copy of the current instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
            return this.Copy (existingCopies);
		}
		#endregion

		/// <summary>
		/// Returns a Copy of the specified instance.
		/// </summary>
		/// <remarks>
		/// If the source object does not implement the IClonable interface
		/// this method will fail.
		/// </remarks>
		/// <exception cref="System.NotSupportedException">
		/// The source object CANNOT create a copy of itself.
		/// </exception>
		/// <param name="x">Object to create a copy of.</param>
		/// <returns>Copy of the specified object.</returns>
		public static object MakeCopyOf(object x)
		{
		    if (x == null)
		        return null;

		    // Anything that is neither null nor cloneable throws NotSupportedException and is not
		    // copied by reference.
		    if (x is ICloneable)
		    {
		        return (x as ICloneable).Clone();
		    }
		    else
		        throw new NotSupportedException("Object Does Not Implement the ICloneable Interface."); 
		}

		/// <summary>
		/// Returns a Copy of the specified instance and handles circular references.
		/// </summary>
		/// <remarks>
		/// If the source object implements neither the IClonable interface nor the IClonableEx interface
		/// this method will fail.
		/// 
		/// The copies method accepts a dictionary of existing copies that is used to
		/// avoid problems when dealing with serializing object trees
		/// with circular references.
		/// </remarks>
		/// <exception cref="System.NotSupportedException">
		/// The source object CANNOT create a copy of itself.
		/// </exception>
		/// <param name="x">Object to create a copy of.</param>
		/// <param name="existingCopies">
		/// A dictionary of existing copies to avoid duplicate copies and circular references.
		/// </param>
		/// <returns>Copy of the specified object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
            if (x == null)
		        return null;
            if (existingCopies != null && existingCopies.Contains(x))
		        return existingCopies[x];

		    // ICloneableEx is preferred so the copies dictionary is passed down. A plain
		    // ICloneable object is cloned without it, so cycles through that object are not
		    // detected.
		    if (x is ICloneableEx)
		    {
		        return (x as ICloneableEx).Clone(existingCopies);
		    }
		    else if( x is ICloneable)
                return (x as ICloneable ).Clone();
            else
                throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface."); 
		}
		#endregion
		#region DeepCopy Methods

		/// <summary>
		/// Performs a deep copy of the object.
		/// </summary>
		/// <returns>A Deep copy of the current entity.</returns>
		public virtual DocumentLog DeepCopy()
		{
			return EntityHelper.Clone<DocumentLog>(this as DocumentLog);
		}
		#endregion
		#region Misc
		/// <summary>
		/// Cancels all changes made to the object.
		/// </summary>
		public override void CancelChanges()
		{
			// Any open edit is rolled back first so the edit flags and backup are reset. The data
			// is then replaced from the accepted snapshot.
			IEditableObject obj = this;
            obj.CancelEdit();
			
			entityData = null;

			#region Load Original Data


			if (_originalData != null)
			{
				// The snapshot is cloned rather than reused, so later edits to the restored data
				// cannot change what a further CancelChanges would restore. With no snapshot, the
				// entity falls back to fresh data: default values and state Added.
				entityData = _originalData.Clone() as DocumentLogBase.DocumentLogEntityData;
			}
            else
			{
				entityData = new DocumentLogBase.DocumentLogEntityData();
			}
			#endregion		
		}
		
		/// <summary>
		/// Accepts all changes made to the object.
		/// </summary>
		/// <remarks>
		/// The current data become the original data of the object.
		/// </remarks>
		public override void AcceptChanges()
		{
			// Perform all the work of the base method
			base.AcceptChanges();

			// After the base class runs its cycle, then set the
			//  modified properties
			this._originalData = null;
			// The snapshot is a clone, so later setter calls change only entityData and leave the
			// accepted values intact for IsPropertyChanged, HasDataChanged and CancelChanges.
			this._originalData = this.entityData.Clone() as DocumentLogBase.DocumentLogEntityData;
		}

		#region Specific Property Get Methods

		/// <summary>
		/// Determines whether <see cref="DocumentLog"/> specific property has been modified.
		/// </summary>
		/// <param name="column">The property name to check.</param>
		/// <returns>Returns true if the specified property has been modified; otherwise, it returns false.</returns>
		public bool IsPropertyChanged(DocumentLogColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentLogColumn.DocumentId:
					return !(entityData.DocumentId == _originalData.DocumentId);
				case DocumentLogColumn.OperationType:
					return entityData.OperationType != _originalData.OperationType;
				case DocumentLogColumn.LogDate:
					return entityData.LogDate != _originalData.LogDate;
				case DocumentLogColumn.LogUserId:
					return !(entityData.LogUserId == _originalData.LogUserId);
				case DocumentLogColumn.LogUserDisplayName:
					return entityData.LogUserDisplayName != _originalData.LogUserDisplayName;

				case DocumentLogColumn.LogId:
					return !(entityData.LogId == _originalData.LogId);
				// A column not listed here is reported as unchanged.
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether specific property has been modified.
		/// </summary>
		/// <param name="columnName">Column/property name to check. Note that the property name must exactly match defined enum value.</param>
		/// <returns>Returns true if the specified property has been modified; otherwise, it returns false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The string must match a DocumentLogColumn member name exactly for the lookup to
			// succeed.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentLogColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether the specified data has been modified.
		/// </summary>
		/// <returns>Returns true if the any major column of the entity data has been modified; otherwise, it returns false.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;

			hasDataChanged = hasDataChanged || !(entityData.DocumentId == _originalData.DocumentId);
			hasDataChanged = hasDataChanged || entityData.OperationType != _originalData.OperationType;
			hasDataChanged = hasDataChanged || entityData.LogDate != _originalData.LogDate;
			hasDataChanged = hasDataChanged || !(entityData.LogUserId == _originalData.LogUserId);
			hasDataChanged = hasDataChanged || entityData.LogUserDisplayName != _originalData.LogUserDisplayName;
			hasDataChanged = hasDataChanged || !(entityData.LogId == _originalData.LogId);

			return hasDataChanged;
		}

		#endregion

		#region Get Original Entity
		/// <summary>
		/// Creates a new entity filled with original data (unchanged).
		/// </summary>
		/// <remarks>If no original data are available this method returns a copy of the current entity.</remarks>
		/// <returns>New <see cref="DocumentLog"/> entity.</returns>
		public DocumentLog GetOriginalEntity()
		{			
			// The factory takes no LogId, so the rebuilt record has LogId 0, state Added and no
			// parent objects. Only the five data columns come from the snapshot.
			if (_originalData != null)
				return CreateDocumentLog(_originalData.DocumentId, _originalData.OperationType, _originalData.LogDate, _originalData.LogUserId, _originalData.LogUserDisplayName);
			else
				return this.Clone() as DocumentLog;
		}
		#endregion
		
		#region EntityKeyBase EntityId
		///<summary>
		/// Entity Identifier, also known as the entity Business Key, uniquely identifies a specific instance of the "DocumentLog" table's data.
		/// </summary>	
		[XmlIgnore]
		public virtual DocumentLogKey EntityId
		{
			get
			{
				if(_entityId == null)
				{
					// The key is created lazily and bound to this entity, so the first read of
					// EntityId links key and entity both ways. Later LogId changes on either side
					// keep the two in step.
					_entityId = new DocumentLogKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// A key assigned from outside is re-pointed at this entity, so writes through
					// the key reach this instance and not whatever it was built for.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		#endregion
		
		#region Equals Method
		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values.
		/// </summary>
		/// <param name="Object1">An System.Object.</param>
		/// <returns>True if Object1 is equal to the current instance; otherwise, false.</returns>
		public override bool Equals(object Object1)
		{
			// If the passed object is null or not a DocumentLogBase, return False
			if (Object1 == null || Object1 == System.DBNull.Value || !(Object1 is DocumentLogBase))
				return false;
			else // if we didn't bail here, then force a call to the real thing...
				return ValueEquals(this, (DocumentLogBase)Object1);
		}
		
		/// <summary>
		/// Serves as a hash function for this instance.
		/// </summary>
		/// <returns>Hash code for this instance of DocumentLogBase.</returns>
		public override int GetHashCode()
		{
			// The XOR of all six field hashes, matching the six fields ValueEquals compares, so
			// equal records give equal hash codes. A null string field throws here.
			return DocumentId.GetHashCode() 
			^ OperationType.GetHashCode()
			^ LogDate.GetHashCode()
			^ LogUserId.GetHashCode()
			^ LogUserDisplayName.GetHashCode()
			^ LogId.GetHashCode();
		}

		/// <summary>
		/// Compares this instance to a specified DocumentLog object and returns an indication of their relative values.
		/// </summary>
		/// <param name="toObject">An DocumentLog object.</param>
		/// <returns>True if toObject is equal to the current instance; otherwise, false.</returns>
		public virtual bool Equals(DocumentLogBase toObject)
		{
			// If the passed object is null, return False
			if (toObject == null)
				return false;
			else
				return DocumentLogBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares to DocumentLog instances and returns an indication of their relative values.
		/// </summary>
		/// <param name="Object1">An DocumentLog Object to compare to Object2.</param>
		/// <param name="Object2">An DocumentLog Object to compare to Object1.</param>
		/// <returns>True if the instances are equal; otherwise, false.</returns>
		public static bool ValueEquals(DocumentLogBase Object1, DocumentLogBase Object2)
		{
			// If Both are null, return True!
			if (Object1 == null && Object2 == null)
				return true;
			// If only one is null, return False!
			if (Object1 == null ^ Object2 == null)
				return false;
				
			// Value Equality...
			// Assume they are equal to start...
			bool equal = true;
			
			// Then compare each value and set Equals to False is something is not equal!	
			if (!(Object1.DocumentId == Object2.DocumentId)) 
				equal = false;	
			// The string comparisons are ordinal and case-sensitive, so values differing only in
			// case count as different.
			if (Object1.OperationType != Object2.OperationType) 
				equal = false;	
			if (Object1.LogDate != Object2.LogDate) 
				equal = false;	
			if (!(Object1.LogUserId == Object2.LogUserId)) 
				equal = false;	
			if (Object1.LogUserDisplayName != Object2.LogUserDisplayName) 
				equal = false;	
			if (!(Object1.LogId == Object2.LogId)) 
				equal = false;	

			return equal;
		}
		#endregion
		
		#region Dispose Methods

		/// <summary>
		/// Must be called when the object is no longer needed. 
		/// </summary>		
		public virtual void Dispose()
		{			
			// remove from the parent collection
			parentCollection = null;
			
			// The parent link is dropped before Disposed is raised, so handlers see a record
			// already detached from its list.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		#region Site property
		/// <summary>
		/// The hosting site is not serialized, and a deserialized record has no site.
		/// </summary>
		[NonSerialized]
		private ISite _site = null;

		/// <summary>
		/// Gets or sets the site where the entity is being hosted in a
		/// container.
		/// </summary>
		/// <value>Implementation of <see cref="ISite"/> interface.</value>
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
		#endregion

		#region Disposed Event
		/// <summary>
		/// The handler list is not serialized, so deserialized records start with no Disposed
		/// subscribers. This applies to the other events marked the same way.
		/// </summary>
		[field:NonSerializedAttribute()]
		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="DocumentLog.Dispose()"/> method.
		/// </summary>
		public event EventHandler Disposed;
		
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="DocumentLog"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handler is copied to a local first, so a subscriber leaving between the null
				// check and the call cannot cause a null call.
				EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		#endregion
		
		#region EntityState
		/// <summary>
		/// Gets or sets the state of the entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		#region EntityTrackingKey
		/// <summary>
		/// Gets or sets the value used to track each entity instance uniquely.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if(entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("DocumentLog").Append("|").Append(LogId.ToString()).ToString();
				return entityTrackingKey; 
			}		
			set
			{
				// A null value is ignored, so the key can be replaced but never cleared through
				// this setter.
				if(value != null)
					entityTrackingKey = value;	
			}
		}
		#endregion

		#region ToString Method
		/// <summary>
		/// Returns a sting representation of the object.
		/// </summary>
		/// <remarks>
		/// This method prints out values from each of the fields in the class.
		/// It is useful for debugging purposes.
		/// </remarks>
		/// <returns>A string representaion of the object.</returns>
		public override string ToString()
		{
			// Argument {7} is the runtime type name, {6} is the line break between fields, and {8}
			// adds an error line only when Error is non-empty.
			return string.Format(CultureInfo.InvariantCulture, @"{7}{6}- DocumentId: {0}{6}- OperationType: {1}{6}- LogDate: {2}{6}- LogUserId: {3}{6}- LogUserDisplayName: {4}{6}- LogId: {5}{6}{8}", 
				this.DocumentId, 
				this.OperationType, 
				this.LogDate, 
				this.LogUserId, 
				this.LogUserDisplayName, 
				this.LogId, Environment.NewLine, this.GetType(), this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", this.Error));	
		}
		#endregion

		#region OnColumnChanging/OnColumnChanged methods
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentLogColumn"/> enumeration values.</param>
		public virtual void OnColumnChanging(DocumentLogColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentLogColumn"/> enumeration values.</param>
		public virtual void OnColumnChanged(DocumentLogColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentLogColumn"/> enumeration values.</param>
		/// <param name="value">the new value to set the column to.</param>
		public virtual void OnColumnChanging(DocumentLogColumn column, Object value)
		{
			// A tracked entity that is not newly added stops being tracked when a column changes,
			// unless the manager is set to keep tracking changed entities. This way the cached
			// instance no longer stands for the stored row.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
				
			// When events are suppressed, only the tracking step above runs. Listeners and the
			// parent list are not told.
			if (!SuppressEntityEvents)
			{
				DocumentLogEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new DocumentLogEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentLogColumn"/> enumeration values.</param>
		/// <param name="value">the new value to set the column to.</param>
		public virtual void OnColumnChanged(DocumentLogColumn column, Object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentLogEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new DocumentLogEventArgs(column, value));
				}

				// Raise other events if need be...
				OnEntityChanged();
			}
		}
		#endregion

		[field:NonSerializedAttribute()]
		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>	
		public event DocumentLogEventHandler ColumnChanging;
		
		[field:NonSerializedAttribute()]
		/// <summary>
		/// Occurs after a value has been changed for the specified column.
		/// </summary>	
		public event DocumentLogEventHandler ColumnChanged;
	}
	
	#region DocumentLogEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class DocumentLogEventArgs : System.EventArgs
	{
		private DocumentLogColumn column;
		private Object value;

		/// <summary>
		/// Initializes a new instance of the DocumentLogEventArgs class.
		/// </summary>
		public DocumentLogEventArgs(DocumentLogColumn column)
		{
			// Value stays null with this constructor, as it does for the single-argument
			// OnColumnChanging and OnColumnChanged overloads.
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentLogEventArgs class.
		/// </summary>
		public DocumentLogEventArgs(DocumentLogColumn column, Object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets DocumentLog column.
		/// </summary>
		public DocumentLogColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the column value.
		/// </summary>
		public Object Value
		{
			get { return this.value; }
		}
	}
	#endregion

	
	#region DocumentLogComparer
	/// <summary>
	/// An IComparer implementation used to sort collections of DocumentLog entities.
	/// </summary>
	public class DocumentLogComparer : System.Collections.Generic.IComparer<DocumentLog>
	{
		private DocumentLogColumn whichComparison;

		#region Constructors
		/// <summary>
		/// Creates a new instance of the DocumentLog comparer class.
		/// </summary>  
		public DocumentLogComparer()
		{
			whichComparison = DocumentLogColumn.DocumentId;
		}
		
		/// <summary>
		/// Creates a new instance of the DocumentLog comparer class.
		/// </summary>  
		public DocumentLogComparer(DocumentLogColumn column)
		{
			whichComparison = column;
		}
		#endregion

		#region IComparer members
		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		public bool Equals(DocumentLog a, DocumentLog b)
		{
			// Equality here means the same order for the chosen column only. Two different records
			// with the same value in that column count as equal.
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// Gets a hash code for the specified object. 
		/// </summary>
		public int GetHashCode(DocumentLog entity)
		{
			// The hash uses all fields, while Equals above uses only one column. A hashing
			// collection can therefore separate records that this Equals calls equal.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two DocumentLog objects by the specified <see cref=" DocumentLogColumn"/>.
		/// </summary>  
		/// <param name="a">First DocumentLog instance.</param>
		/// <param name="b">Second instance used in comparison.</param>		
		public int Compare(DocumentLog a, DocumentLog b)
		{
			// The column name is resolved through the enum's ToString, so the property compared
			// must carry the same name as the enum member. The parameterless constructor sets
			// the comparison on the first column, DocumentId.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		#endregion
		
		#region Public properties
		
		/// <summary>
		/// Gets or sets the DocumentLogColumn on which to do the comparison.
		/// </summary>
		public DocumentLogColumn WhichComparison
		{
			get{return this.whichComparison;}
			set{this.whichComparison = value;}
		}
		#endregion
	}
	#endregion
	
	#region DocumentLogKey class	
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="DocumentLog"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentLogKey : EntityKeyBase
	{	
		#region Member Variables
		private DocumentLogBase _entity;
		private System.Int32 _logId;
		#endregion
	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLogKey"/> class.
		/// </summary>
		public DocumentLogKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLogKey"/> class.
		/// </summary>
		public DocumentLogKey(DocumentLogBase entity)
		{
			Entity = entity;
			
			if (entity != null)
			{
				// Entity is already assigned, so this writes the entity's own LogId back into it.
				// The entity's equality check turns that into a no-op, and the net effect is
				// copying the id into _logId.
				this.LogId = entity.LogId;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLogKey"/> class.
		/// </summary>
		public DocumentLogKey(System.Int32 _logId)
		{
			this.LogId = _logId;
		}			
		
		#endregion Constructors
		
		#region Properties
		
		/// <summary>
		/// The DocumentLog instance.
		/// </summary>
		public DocumentLogBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		/// <summary>
		/// Gets or sets the LogId property.
		/// </summary>
		public System.Int32 LogId
		{
			get { return _logId; }
			set
			{
                // The value goes to the owning entity first. The entity's setter pushes the same
                // value back into this key, and that second call is harmless because the entity's
                // equality check has already returned. With no entity attached, only the local
                // field changes.
                if (Entity != null)
                    Entity.LogId = value;
				_logId = value;
			}
		}
		#endregion Properties
		
		#region Methods
		///<summary>
		/// Validates values which identify the entity on the data source. 
		/// </summary>
		/// <param name="values">Property values that identify this entity</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "LogId" entry sets the key to 0. Values of other types are
				// converted to Int32 first.
				LogId = (values["LogId"] != null) ? (System.Int32)EntityUtil.ChangeType(values["LogId"], typeof(System.Int32)) : (int)0;
			}
		}
		
		/// <summary>
		/// Return a Dictionary object of the property values.
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			// The dictionary key "LogId" matches the one Load reads, so a key written by
			// ToDictionary loads back to the same id.
			values.Add("LogId", LogId);
			return values;
		}
		
		/// <summary>
		/// Returns a sting representation of the object.
		/// </summary>
		public override string ToString()
		{
			return String.Format("LogId: {0}{1}", LogId, System.Environment.NewLine);
		}

		#endregion Methods
	}
	#endregion DocumentLogKey

	#region WorkflowTriggerEnumXtriggerOptionEnum
		
	/// <summary>
	/// Represents a useful enumerated type for the 'WorkflowTriggerEnumXtriggerOption' column values
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumXtriggerOptionEnum : WorkflowTriggerEnumXtriggerOptionEnumBase
	{
	}
	#endregion
}
