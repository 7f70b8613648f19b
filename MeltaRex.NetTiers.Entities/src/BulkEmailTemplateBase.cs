#region Using Directives
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="BulkEmailTemplate"/> implementation.
	/// It exposes properties for each column of the associated table in the Database. 
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract partial class BulkEmailTemplateBase
		: EntityBase, IBulkEmailTemplate, IEntityId<BulkEmailTemplateKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{		
		#region Variable Declarations
		private BulkEmailTemplateEntityData entityData;
		private BulkEmailTemplateEntityData _originalData;
		private BulkEmailTemplateEntityData backupData;
		private string entityTrackingKey;

		[NonSerialized]
		private TList<BulkEmailTemplate> parentCollection;
		private BulkEmailTemplateKey _entityId;

		#endregion 

		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="BulkEmailTemplateBase"/> instance.
		/// </summary>
		public BulkEmailTemplateBase()
		{
			this.entityData = new BulkEmailTemplateEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Creates a new <see cref="BulkEmailTemplateBase"/> instance with the given column values.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="_html"></param>
		/// <param name="_subject"></param>
		/// <param name="_emailProfileId"></param>
		/// <param name="_sendDocumentAsAttachment"></param>
		/// <param name="_htmlDocumentTemplateId"></param>
		public BulkEmailTemplateBase(System.String _name, System.String _html, System.String _subject, 
			System.Int16? _emailProfileId, System.Boolean? _sendDocumentAsAttachment, System.Int32? _htmlDocumentTemplateId)
		{
			this.entityData = new BulkEmailTemplateEntityData();
			this.backupData = null;

			this.Name = _name;
			this.Html = _html;
			this.Subject = _subject;
			this.EmailProfileId = _emailProfileId;
			this.SendDocumentAsAttachment = _sendDocumentAsAttachment;
			this.HtmlDocumentTemplateId = _htmlDocumentTemplateId;
		}
		
		/// <summary>
		/// A simple factory method to create a new <see cref="BulkEmailTemplate"/> instance.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="_html"></param>
		/// <param name="_subject"></param>
		/// <param name="_emailProfileId"></param>
		/// <param name="_sendDocumentAsAttachment"></param>
		/// <param name="_htmlDocumentTemplateId"></param>
		public static BulkEmailTemplate CreateBulkEmailTemplate(System.String _name, System.String _html, System.String _subject, 
			System.Int16? _emailProfileId, System.Boolean? _sendDocumentAsAttachment, System.Int32? _htmlDocumentTemplateId)
		{
			BulkEmailTemplate newBulkEmailTemplate = new BulkEmailTemplate();
			newBulkEmailTemplate.Name = _name;
			newBulkEmailTemplate.Html = _html;
			newBulkEmailTemplate.Subject = _subject;
			newBulkEmailTemplate.EmailProfileId = _emailProfileId;
			newBulkEmailTemplate.SendDocumentAsAttachment = _sendDocumentAsAttachment;
			newBulkEmailTemplate.HtmlDocumentTemplateId = _htmlDocumentTemplateId;
			return newBulkEmailTemplate;
		}
		
		#endregion

		#region Property accessors
		
		/// <summary>
		/// Gets or sets the Id property. 
		/// </summary>
		[Bindable(true)]
		[Required(ErrorMessage= "Id is required")]
		[ReadOnly(false)]
		[Description(@"")]
		[DataObjectField(true, true, false)]
		public virtual System.Int16 Id
		{
			get { return entityData.Id; }
			set
			{
				// Assigning the current value returns early, so no events fire and the entity
				// state is not changed.
				if (entityData.Id == value) return;
				OnPropertyChanging("Id");
				OnColumnChanging(BulkEmailTemplateColumn.Id, entityData.Id);
				entityData.Id = value;
				// The primary-key object is kept in step with the Id column so lookups by EntityId
				// see the new value.
				this.EntityId.Id = value;
				// Added and Deleted entities keep their state; only an Unchanged entity becomes
				// Changed, so a new row is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(BulkEmailTemplateColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
	
		/// <summary>
		/// Gets or sets the Name property. 
		/// </summary>
		[Bindable(true)]
		[Required(ErrorMessage= "Name is required")]
		[Description(@"")]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String Name
		{
			get { return entityData.Name; }
			set
			{
				if (entityData.Name == value) return;
				OnPropertyChanging("Name");
				OnColumnChanging(BulkEmailTemplateColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(BulkEmailTemplateColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
	
		/// <summary>
		/// Gets or sets the Html property. 
		/// </summary>
		[Bindable(true)]
		[Description(@"")]
		[DataObjectField(false, false, true)]
		public virtual System.String Html
		{
			get { return entityData.Html; }
			set
			{
				if (entityData.Html == value) return;
				OnPropertyChanging("Html");
				OnColumnChanging(BulkEmailTemplateColumn.Html, entityData.Html);
				entityData.Html = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(BulkEmailTemplateColumn.Html, entityData.Html);
				OnPropertyChanged("Html");
			}
		}
	
		/// <summary>
		/// Gets or sets the Subject property. 
		/// </summary>
		[Bindable(true)]
		[Description(@"")]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String Subject
		{
			get { return entityData.Subject; }
			set
			{
				if (entityData.Subject == value) return;
				OnPropertyChanging("Subject");
				OnColumnChanging(BulkEmailTemplateColumn.Subject, entityData.Subject);
				entityData.Subject = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(BulkEmailTemplateColumn.Subject, entityData.Subject);
				OnPropertyChanged("Subject");
			}
		}
	
		/// <summary>
		/// Gets or sets the EmailProfileId property. 
		/// </summary>
		[Bindable(true)]
		[Description(@"")]
		[DataObjectField(false, false, true)]
		public virtual System.Int16? EmailProfileId
		{
			get { return entityData.EmailProfileId; }
			set
			{
				if (entityData.EmailProfileId == value) return;
				OnPropertyChanging("EmailProfileId");
				OnColumnChanging(BulkEmailTemplateColumn.EmailProfileId, entityData.EmailProfileId);
				entityData.EmailProfileId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(BulkEmailTemplateColumn.EmailProfileId, entityData.EmailProfileId);
				OnPropertyChanged("EmailProfileId");
			}
		}
	
		/// <summary>
		/// Gets or sets the SendDocumentAsAttachment property. 
		/// </summary>
		[Bindable(true)]
		[Description(@"")]
		[DataObjectField(false, false, true)]
		public virtual System.Boolean? SendDocumentAsAttachment
		{
			get { return entityData.SendDocumentAsAttachment; }
			set
			{
				if (entityData.SendDocumentAsAttachment == value) return;
				OnPropertyChanging("SendDocumentAsAttachment");
				OnColumnChanging(BulkEmailTemplateColumn.SendDocumentAsAttachment, entityData.SendDocumentAsAttachment);
				entityData.SendDocumentAsAttachment = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(BulkEmailTemplateColumn.SendDocumentAsAttachment, entityData.SendDocumentAsAttachment);
				OnPropertyChanged("SendDocumentAsAttachment");
			}
		}
	
		/// <summary>
		/// Gets or sets the HtmlDocumentTemplateId property. 
		/// </summary>
		[Bindable(true)]
		[Description(@"")]
		[DataObjectField(false, false, true)]
		public virtual System.Int32? HtmlDocumentTemplateId
		{
			get { return entityData.HtmlDocumentTemplateId; }
			set
			{
				if (entityData.HtmlDocumentTemplateId == value) return;
				OnPropertyChanging("HtmlDocumentTemplateId");
				OnColumnChanging(BulkEmailTemplateColumn.HtmlDocumentTemplateId, entityData.HtmlDocumentTemplateId);
				entityData.HtmlDocumentTemplateId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(BulkEmailTemplateColumn.HtmlDocumentTemplateId, entityData.HtmlDocumentTemplateId);
				OnPropertyChanged("HtmlDocumentTemplateId");
			}
		}
		
		/// <summary>
		/// 	Gets the <see cref="BulkEmailProfile"/> entity with a relation
		/// based on the foreign key property <c>EmailProfileId</c> 
		/// </summary>
		[Bindable(true)]
		[Browsable(false)]
		[XmlIgnore]
		public virtual BulkEmailProfile EmailProfileIdSource
		{
			get { return entityData.EmailProfileIdSource; }
			set { entityData.EmailProfileIdSource = value; }

		}


		#endregion
		
		
		protected override void AddValidationRules()
		{
			// Name must be present and at most 255 characters; Subject may be null but is limited
			// to 255 characters, matching the column sizes in DataObjectField.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Name", "Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name", 255));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Subject", "Subject", 255));
		}
		
		/// <summary>
		/// Gets the name of the associated table in the database.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "BulkEmailTemplate"; }
		}
		
		/// <summary>
		/// Gets an array of all possible database table columns.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "Id", "Name", "Html", "Subject", "EmailProfileId", "SendDocumentAsAttachment", "HtmlDocumentTemplateId"}; }
		}

		#region Events
		/// <summary>
		/// Occurs when the value of a column is changing in the current instance.
		/// </summary>
		[field: NonSerialized]
		public event BulkEmailTemplateEventHandler ColumnChanging;
		/// <summary>
		/// Occurs when the value of a column has been changed in the current instance.
		/// </summary>
		[field: NonSerialized]
		public event BulkEmailTemplateEventHandler ColumnChanged;
		#endregion

		#region Cancel Add New and Edit
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Occurs when the AddNew action was canceled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Initiates a notification that the AddNew action was canceled.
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
	
		private bool inTxn = false;

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// BeginEdit snapshots the whole data block only on the first call; nested
				// BeginEdit calls while a transaction is open keep the first snapshot, so
				// CancelEdit always rolls back to the state before the outermost edit began.
				backupData = this.entityData.Clone() as BulkEmailTemplateEntityData;
				inTxn = true;
			}
		}
		void System.ComponentModel.IEditableObject.CancelEdit() 
		{ 
			if (inTxn)
			{
				// Restoring swaps the snapshot object back in, so the EntityState stored in the
				// data block is rolled back together with the column values.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row that was added through data binding and then cancelled is removed from its
				// owning list, so a cancelled AddNew leaves no empty entity behind.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null) this.parentCollection.Remove((BulkEmailTemplate)this);
				}
			}
		}
		void System.ComponentModel.IEditableObject.EndEdit() 
		{ 
			if (inTxn)
			{
				backupData = null;

				// EndEdit commits by dropping the snapshot; an entity created by binding becomes
				// Added only if it was actually edited, otherwise it just stops counting as new.
				if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				
				// Cleared on both branches, so a second EndEdit or CancelEdit on the same row
				// never removes it from the parent collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
		#endregion

		#region Parent Property
		/// <summary>
		/// Gets or sets a reference to the <see cref="BulkEmailTemplateCollection"/> that contains this instance. This is useful for
		/// performing certain operations, such as marking the parent collection as dirty when a simple
		///  property value is changed.
		/// </summary>
		/// <value>The parent list.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<BulkEmailTemplate>; }
		}

		/// <summary>
		/// Notifies the parent collection that an entity has changed or has been flagged as dirty.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// While a binding edit is open the parent collection is not told about each column
				// change, so grids do not refresh mid-edit; the changes are still recorded on the
				// entity.
				if (!inTxn && parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as BulkEmailTemplate);
				}
			}
		}
		#endregion

		#region Copy Methods
		
		/// <summary>
		/// Create a copy of this instance.
		/// </summary>
		/// <param name="existingCopies">A list to track copied EntityBase references.</param>
		/// <remarks>Part of <see cref="DeepCopy"/>.</remarks>
		protected virtual BulkEmailTemplate Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			BulkEmailTemplate copy = new BulkEmailTemplate();
			// The copy is registered before its references are copied, so a cycle that leads back
			// to this entity reuses this copy instead of copying without end.
			existingCopies.Add(this, copy);
			
			// Apply Deep Copy on each item
			copy.SuppressEntityEvents = true;
			copy.Id = Id;
			copy.Name = Name;
			copy.Html = Html;
			copy.Subject = Subject;
			copy.EmailProfileId = EmailProfileId;
			copy.SendDocumentAsAttachment = SendDocumentAsAttachment;
			copy.HtmlDocumentTemplateId = HtmlDocumentTemplateId;

			// A profile already copied in this pass is shared, so one source object maps to one
			// copy across the whole graph.
			if (this.EmailProfileIdSource != null && existingCopies.Contains(this.EmailProfileIdSource))
				copy.EmailProfileIdSource = existingCopies[this.EmailProfileIdSource] as BulkEmailProfile;
			else
				copy.EmailProfileIdSource = MakeCopyOf(this.EmailProfileIdSource, existingCopies) as BulkEmailProfile;

			// State is copied last because the setters above may have moved the copy from
			// Unchanged to Changed; the copy ends in the same state as the source.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Deep copy.
		/// </summary>
		/// <returns></returns>
		/// <remarks><see cref="Copy(IDictionary)"/>.</remarks>
		public virtual BulkEmailTemplate Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a deep copy/clone of the current <see cref="BulkEmailTemplateBase"/>
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Deep copy.
		/// </summary>
		/// <param name="existingCopies">A list to track copied EntityBase references.</param>
		/// <returns></returns>
		/// <remarks><see cref="Copy(IDictionary)"/>.</remarks>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Recursive Deep Copying of Entity Objects.
		/// </summary>
		/// <param name="x">Object to Copy</param>
		/// <returns>Copied Object</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Recursive Deep Copying of Entity Objects.
		/// </summary>
		/// <param name="x">Object to Copy</param>
		/// <param name="existingCopies">A list to track copied EntityBase references.</param>
		/// <returns>Copied Object</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if(x is ICloneableEx)
			{
				// ICloneableEx is preferred because it passes the map of copies along, keeping
				// shared references and cycles intact; plain ICloneable starts a separate copy.
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Deep copy.
		/// </summary>
		/// <returns></returns>
		/// <remarks><see cref="EntityHelper.Clone{BulkEmailTemplate}(BulkEmailTemplate)"/></remarks>
		public virtual BulkEmailTemplate DeepCopy()
		{
			return EntityHelper.Clone<BulkEmailTemplate>(this as BulkEmailTemplate);
		}
		
		#endregion
		
		#region Misc Methods
		/// <summary>
		/// Cancels all the changes made to this instance (does not perform a rollback)
		/// </summary>
		public override void CancelChanges()
		{
			// Any open binding edit is rolled back first so its snapshot cannot be applied later
			// over the restored values.
			IEditableObject obj = (IEditableObject)this;
			
			obj.CancelEdit();
			
			this.entityData = null;
			
			// Without a prior AcceptChanges there is no original snapshot, and cancelling resets
			// every column to defaults: Name empty, other columns null, Id 0 and state Added.
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as BulkEmailTemplateEntityData;
			}
			else
			{
				this.entityData = new BulkEmailTemplateEntityData();
			}
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			this._originalData = null;
			// The accepted values are cloned rather than shared, so later edits to entityData
			// cannot alter the baseline used by IsPropertyChanged and HasDataChanged.
			this._originalData = this.entityData.Clone() as BulkEmailTemplateEntityData;
		}
		
		/// <summary>
		/// Determines whether the value of the specified property has been changed and
		/// we need to persist that change to the Database.
		/// </summary>
		/// <param name="column">A <see cref="BulkEmailTemplateColumn"/> instance that identifies the column we're viewing the changes for.</param>
		/// <returns><c>true</c> if the property has been modified; otherwise <c>false</c>.</returns>
		public bool IsPropertyChanged(BulkEmailTemplateColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case BulkEmailTemplateColumn.Id:
					return (this.entityData.Id != this._originalData.Id);
				case BulkEmailTemplateColumn.Name:
					return (this.entityData.Name != this._originalData.Name);
				case BulkEmailTemplateColumn.Html:
					return (this.entityData.Html != this._originalData.Html);
				case BulkEmailTemplateColumn.Subject:
					return (this.entityData.Subject != this._originalData.Subject);
				case BulkEmailTemplateColumn.EmailProfileId:
					return (this.entityData.EmailProfileId != this._originalData.EmailProfileId);
				case BulkEmailTemplateColumn.SendDocumentAsAttachment:
					return (this.entityData.SendDocumentAsAttachment != this._originalData.SendDocumentAsAttachment);
				case BulkEmailTemplateColumn.HtmlDocumentTemplateId:
					return (this.entityData.HtmlDocumentTemplateId != this._originalData.HtmlDocumentTemplateId);
				// Columns not listed here report no change.
				default:
					return false;
			}
		}

		/// <summary>
		/// Determines whether the value of the specified property has been changed and
		/// we need to persist that change to the Database.
		/// </summary>
		/// <param name="columnName">A <see cref="BulkEmailTemplateColumn"/> instance that identifies the column we're viewing the changes for.</param>
		/// <returns><c>true</c> if the property has been modified; otherwise <c>false</c>.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into a BulkEmailTemplateColumn before comparison, so it must
			// match one of the enum member names.
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<BulkEmailTemplateColumn>(columnName));
		}

		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool boolResult = false;
			// Every column is compared even after one differs; the result is true if any column
			// differs from the accepted snapshot.
			boolResult = boolResult || (this.entityData.Id != this._originalData.Id);
			boolResult = boolResult || (this.entityData.Name != this._originalData.Name);
			boolResult = boolResult || (this.entityData.Html != this._originalData.Html);
			boolResult = boolResult || (this.entityData.Subject != this._originalData.Subject);
			boolResult = boolResult || (this.entityData.EmailProfileId != this._originalData.EmailProfileId);
			boolResult = boolResult || (this.entityData.SendDocumentAsAttachment != this._originalData.SendDocumentAsAttachment);
			boolResult = boolResult || (this.entityData.HtmlDocumentTemplateId != this._originalData.HtmlDocumentTemplateId);
			return boolResult;
		}

		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns></returns>
		/// <remarks><see cref="CreateBulkEmailTemplate(System.String, System.String, System.String, System.Int16?, System.Boolean?, System.Int32?)"/></remarks>
		public BulkEmailTemplate GetOriginalEntity()
		{
			// The rebuilt original carries the accepted column values except Id, which is not a
			// parameter of CreateBulkEmailTemplate and stays at its default of 0.
			if(this._originalData != null)
				return BulkEmailTemplateBase.CreateBulkEmailTemplate(this._originalData.Name, this._originalData.Html, this._originalData.Subject, this._originalData.EmailProfileId, this._originalData.SendDocumentAsAttachment, this._originalData.HtmlDocumentTemplateId);
			else
				return (BulkEmailTemplate)this.Clone();
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:Object"/> is equal to the current <see cref="T:Object"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="T:Object"/> to compare with the current <see cref="T:Object"/>.</param>
		/// <returns>
		/// true if the specified <see cref="T:Object"/> is equal to the current <see cref="T:Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(object Object1)
		{
			if ((Object1 == null) || 
				(Object1 == DBNull.Value) || !(Object1 is BulkEmailTemplateBase))
				return false;
			return ValueEquals(this, (BulkEmailTemplateBase)Object1);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:Object"/>.
		/// </returns>
		/// <remarks>Overrided default GetHashCode() function</remarks>
		public override int GetHashCode()
		{
			// Nullable columns hash their string form, with null hashing like an empty string;
			// equal entities therefore hash equally because ValueEquals compares the same columns.
			return (this.Id.GetHashCode()
				^ this.Name.GetHashCode()
				^ ((this.Html == null ? string.Empty : this.Html.ToString()).GetHashCode())
				^ ((this.Subject == null ? string.Empty : this.Subject.ToString()).GetHashCode())
				^ (!this.EmailProfileId.HasValue ? string.Empty : this.EmailProfileId.ToString()).GetHashCode()
				^ (!this.SendDocumentAsAttachment.HasValue ? string.Empty : this.SendDocumentAsAttachment.ToString()).GetHashCode()
				^ (!this.HtmlDocumentTemplateId.HasValue ? string.Empty : this.HtmlDocumentTemplateId.ToString()).GetHashCode());
		}
		
		#region ValueEquals
		
		/// <summary>
		/// Determines whether the specified <see cref="BulkEmailTemplateBase"/> is equal to the current <see cref="BulkEmailTemplateBase"/>.
		/// </summary>
		/// <param name="toObject">The <see cref="BulkEmailTemplateBase"/> to compare with the current <see cref="BulkEmailTemplateBase"/>.</param>
		/// <returns>
		///		<c>true</c> if the specified <see cref="BulkEmailTemplateBase"/> is equal to the current <see cref="BulkEmailTemplateBase"/>; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(BulkEmailTemplateBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares two BulkEmailTemplateBase objects for equality.
		/// </summary>
		/// <param name="Object1">The first object.</param>
		/// <param name="Object2">Object2.</param>
		/// <returns>
		///		<c>true</c> if the values are equal, otherwise <c>false</c>.
		/// </returns>
		public static bool ValueEquals(BulkEmailTemplateBase Object1, BulkEmailTemplateBase Object2)
		{
			if (Object1 == null && Object2 == null) return true;
			// Exactly one side null means not equal; both null was handled just above.
			if (Object1 == null ^ Object2 == null) return false;

			bool result = true;
            // All columns are compared by value, including Id; the parent collection, profile
            // object and entity state take no part in equality.
            if (!(Object1.Id == Object2.Id)) result = false;
			if (!(Object1.Name == Object2.Name)) result = false;
			// For each nullable column two nulls count as equal and a null against a value counts
			// as unequal.
			if (Object1.Html != null && Object2.Html != null)
			{
				if (!(Object1.Html == Object2.Html)) result = false;
			}
			else if (!(Object1.Html == null && Object2.Html == null))
			{
				result = false;
			}
			if (Object1.Subject != null && Object2.Subject != null)
			{
				if (!(Object1.Subject == Object2.Subject)) result = false;
			}
			else if (!(Object1.Subject == null && Object2.Subject == null))
			{
				result = false;
			}
			if (Object1.EmailProfileId != null && Object2.EmailProfileId != null)
			{
				if (!(Object1.EmailProfileId == Object2.EmailProfileId)) result = false;
			}
			else if (!(Object1.EmailProfileId == null && Object2.EmailProfileId == null))
			{
				result = false;
			}
			if (Object1.SendDocumentAsAttachment != null && Object2.SendDocumentAsAttachment != null)
			{
				if (!(Object1.SendDocumentAsAttachment == Object2.SendDocumentAsAttachment)) result = false;
			}
			else if (!(Object1.SendDocumentAsAttachment == null && Object2.SendDocumentAsAttachment == null))
			{
				result = false;
			}
			if (Object1.HtmlDocumentTemplateId != null && Object2.HtmlDocumentTemplateId != null)
			{
				if (!(Object1.HtmlDocumentTemplateId == Object2.HtmlDocumentTemplateId)) result = false;
			}
			else if (!(Object1.HtmlDocumentTemplateId == null && Object2.HtmlDocumentTemplateId == null))
			{
				result = false;
			}
			return result;
		}
		
		#endregion
        #endregion
		
		#region IComponent Members
		private ISite _site = null;

		/// <summary>
		/// Gets or sets the site of the <see cref="ISite"/> .
		/// </summary>
		/// <value></value>
		/// <returns>.
		/// </returns>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion

		#region IDispose Members
		[NonSerialized]
		private EventHandler disposed;

		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="IComponent.Dispose"/> method.
		/// </summary>
		public event EventHandler Disposed
		{
			add { disposed += value; }
			remove { disposed -= value; }
		}

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#endregion
		
		#region IEntityId<BulkEmailTemplateKey> Members
		
		/// <summary>
		/// Gets or sets the primary key
		/// </summary>
		[XmlIgnore]
		public virtual BulkEmailTemplateKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created on first use and bound to this entity, so it follows
					// later Id changes.
					_entityId = new BulkEmailTemplateKey(this);
				}
				return _entityId; 
			}
			set
			{
				if (value != null)
				{
					// A key assigned from outside is re-bound to this entity before it is stored.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
		#region EntityState
		/// <summary>
		/// Gets or sets the current state of the entity. This is used to determine how the entity should behave when 
		/// persisting to the Database and helps to identify whether the entity has changed since it was last loaded.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		#region Entity Tracking Key
		/// <summary>
		/// Gets the unique key that is used with the Entity Tracking store.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// The tracking key is built once from the Id at first access, for example
				// "BulkEmailTemplate|5", and is not rebuilt if Id changes afterwards.
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("BulkEmailTemplate").Append("|").Append(Id.ToString()).ToString();	
				return entityTrackingKey; 
			}
			set 
			{ 
				// Null is ignored, so once built the key cannot be cleared through this setter.
				if (value != null) entityTrackingKey = value.ToString();	
			}
		}
		#endregion
	
		#region To String Method
		
		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>The string representation.</returns>
		/// <remarks>This method should be overridden with all of the object properties for debugging purposes.</remarks>
		public override string ToString()
		{
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture, 
				"{8}{7}- Id: {0}{7}- Name: {1}{7}- Html: {2}{7}- Subject: {3}{7}- EmailProfileId: {4}{7}- SendDocumentAsAttachment: {5}{7}- HtmlDocumentTemplateId: {6}{7}{9}",
				Id, Name,
				(Html == null ? string.Empty : Html.ToString()),
				(Subject == null ? string.Empty : Subject.ToString()),
				(!EmailProfileId.HasValue ? string.Empty : EmailProfileId.ToString()),
				(!SendDocumentAsAttachment.HasValue ? string.Empty : SendDocumentAsAttachment.ToString()),
				(!HtmlDocumentTemplateId.HasValue ? string.Empty : HtmlDocumentTemplateId.ToString()), 
				Environment.NewLine,
				this.GetType(),
				(this.Error.Length == 0) ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}		
		#endregion
	
		#region OnxxxxChanging/Changed methods

		/// <summary>
		/// Called when the specified 'column' is changing.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		public virtual void OnColumnChanging(BulkEmailTemplateColumn column)
		{
			OnColumnChanging(column, null);
		}
		/// <summary>
		/// Called when the specified 'column' is changed.
		/// </summary>
		/// <param name="column">The column that has been changed.</param>
		public virtual void OnColumnChanged(BulkEmailTemplateColumn column)
		{
			OnColumnChanged(column, null);
		}


		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.  
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(BulkEmailTemplateColumn column, object value)
		{
			// Once an entity that is not new starts changing, it is dropped from the tracking
			// store unless changed entities are to be tracked, so the store does not hand out
			// edited data as the loaded row.
			if(IsEntityTracked && this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if (!SuppressEntityEvents)
			{
				BulkEmailTemplateEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new BulkEmailTemplateEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.  
		/// </summary>
		/// <param name="column">The column that was changed.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(BulkEmailTemplateColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				BulkEmailTemplateEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new BulkEmailTemplateEventArgs(column, value));
				}
								
				// The parent collection is only notified when events are not suppressed, so copies
				// filled with events off do not mark their list as changed.
				OnEntityChanged();
			}
		}		
		#endregion
		
		#region BulkEmailTemplateEntityData class

		/// <summary>
		/// Holds the entity data. (PRIVATE)
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class BulkEmailTemplateEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations
			public System.Int16 Id;
			/// <summary>
			/// Name starts as an empty string rather than null, so a new entity passes the NotNull
			/// rule until Name is set to null.
			/// </summary>
			public System.String Name = string.Empty;
			public System.String Html = null;
			public System.String Subject = null;
			public System.Int16? EmailProfileId = null;
			public System.Boolean? SendDocumentAsAttachment = null;
			public System.Int32? HtmlDocumentTemplateId = null;

			private BulkEmailProfile _emailProfileIdSource = null;

			[XmlIgnore]
			[Browsable(false)]
			public virtual BulkEmailProfile EmailProfileIdSource
			{
				get { return _emailProfileIdSource; }
				set {  _emailProfileIdSource = value; }
			}
			#endregion 

			#region ICloneable Members
			public object Clone()
			{
				BulkEmailTemplateEntityData _tmp = new BulkEmailTemplateEntityData();
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				_tmp.Html = this.Html;
				_tmp.Subject = this.Subject;
				_tmp.EmailProfileId = this.EmailProfileId;
				_tmp.SendDocumentAsAttachment = this.SendDocumentAsAttachment;
				_tmp.HtmlDocumentTemplateId = this.HtmlDocumentTemplateId;
				
				if (this.EmailProfileIdSource != null) 
					_tmp.EmailProfileIdSource = BulkEmailTemplateBase.MakeCopyOf(this.EmailProfileIdSource) as BulkEmailProfile;

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
				BulkEmailTemplateEntityData _tmp = new BulkEmailTemplateEntityData();
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				_tmp.Html = this.Html;
				_tmp.Subject = this.Subject;
				_tmp.EmailProfileId = this.EmailProfileId;
				_tmp.SendDocumentAsAttachment = this.SendDocumentAsAttachment;
				_tmp.HtmlDocumentTemplateId = this.HtmlDocumentTemplateId;
				
				// A profile already copied during this pass is reused so copies of the same graph
				// keep shared references.
				if (this.EmailProfileIdSource != null && existingCopies.Contains(this.EmailProfileIdSource))
					_tmp.EmailProfileIdSource = existingCopies[this.EmailProfileIdSource] as BulkEmailProfile;
				else
					_tmp.EmailProfileIdSource = BulkEmailTemplateBase.MakeCopyOf(this.EmailProfileIdSource, existingCopies) as BulkEmailProfile;

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			/// <summary>
			/// New data blocks start as Added, so an entity built in code is inserted on save until
			/// its state is set otherwise.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			#endregion
		}
		#endregion
	}
}
