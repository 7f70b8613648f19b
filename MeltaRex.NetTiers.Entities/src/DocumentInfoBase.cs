#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Globalization;
using System.Data;
using System.Xml.Serialization;
using System.Collections;


using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion


namespace MeltaRex.NetTiers.Entities
{
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract partial class DocumentInfoBase : EntityBase, IDocumentInfo, IEntityId<DocumentInfoKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{		
		#region Variable Declarations
		
		/// <summary>	
		/// Holds the Current Data in effect for the object.
		/// </summary>
		private DocumentInfoEntityData entityData;
		
		/// <summary>
		/// Holds a LIGHT copy of the Original Data pulled from the database
		/// when some operation is attempted. This is NOT set unless an operation
		/// is performed. May not be set for some objects (like derivative data sets).
		/// </summary>
		private DocumentInfoEntityData _originalData;
		
		/// <summary>
		/// Holds a shallow copy of the BackupData. This is used to backup and restore the EntityState
		/// when the Backup and CancelChanges method is called. This is not used for 
		/// any other purpose.
		/// </summary>
		private DocumentInfoEntityData backupData;
		
		/// <summary>
		/// Used for tracking instance of entity type in EntityLocator.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Hold reference to the parent collection.
		/// </summary>
		[NonSerialized] 
		private TList<DocumentInfo> parentCollection;
		
		/// <summary>
		/// Holds the reference to DocumentInfoKey.
		/// </summary>
		private DocumentInfoKey _entityId;
		#endregion Variable Declarations

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoBase"/> class.
		/// </summary>
		public DocumentInfoBase()
		{
			// new object
			entityData = new DocumentInfoEntityData();
			// The backup stays null until BeginEdit takes one.
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoBase"/> class.
		/// </summary>
		public DocumentInfoBase(string _documentTitle, string _originalFileName, string _outputFileName, string _fileExtension, string _documentSummary, long _documentSizeBytes, DateTime _dateArchived, DateTime? _dateLastDownloaded, short _userIdCreator, short? _userIdLastDownloaded, bool _documentActive, DateTime? _dateLastWriteTime, string _displayFileName)
		{
			// new object
			entityData = new DocumentInfoEntityData();
			backupData = null;

			// The values go through the setters, but the state stays Added because the setters
			// only move Unchanged to Changed.
			this.DocumentTitle = _documentTitle;
			this.OriginalFileName = _originalFileName;
			this.OutputFileName = _outputFileName;
			this.FileExtension = _fileExtension;
			this.DocumentSummary = _documentSummary;
			this.DocumentSizeBytes = _documentSizeBytes;
			this.DateArchived = _dateArchived;
			this.DateLastDownloaded = _dateLastDownloaded;
			this.UserIdCreator = _userIdCreator;
			this.UserIdLastDownloaded = _userIdLastDownloaded;
			this.DocumentActive = _documentActive;
			this.DateLastWriteTime = _dateLastWriteTime;
			this.DisplayFileName = _displayFileName;
		}
		
		/// <summary>
		/// Create a <see cref="DocumentInfo"/> object.
		/// </summary>
		public static DocumentInfo CreateDocumentInfo(string _documentTitle, string _originalFileName, string _outputFileName, string _fileExtension, string _documentSummary, long _documentSizeBytes, DateTime _dateArchived, DateTime? _dateLastDownloaded, short _userIdCreator, short? _userIdLastDownloaded, bool _documentActive, DateTime? _dateLastWriteTime, string _displayFileName)
		{
			// DocumentId is not a parameter, so the new instance keeps DocumentId 0 and the state
			// Added.
			var newInstance = new DocumentInfo();
			newInstance.DocumentTitle = _documentTitle;
			newInstance.OriginalFileName = _originalFileName;
			newInstance.OutputFileName = _outputFileName;
			newInstance.FileExtension = _fileExtension;
			newInstance.DocumentSummary = _documentSummary;
			newInstance.DocumentSizeBytes = _documentSizeBytes;
			newInstance.DateArchived = _dateArchived;
			newInstance.DateLastDownloaded = _dateLastDownloaded;
			newInstance.UserIdCreator = _userIdCreator;
			newInstance.UserIdLastDownloaded = _userIdLastDownloaded;
			newInstance.DocumentActive = _documentActive;
			newInstance.DateLastWriteTime = _dateLastWriteTime;
			newInstance.DisplayFileName = _displayFileName;
			return newInstance;
		}

		#endregion Construction
		
		#region Properties
			
		/// <summary>
		/// The value for the DocumentId property.
		/// </summary>
		/// <value>This property is a primary key column in the INT type in the database.</value>
		[DescriptionAttribute(@""), 
		ReadOnly(false),
		Bindable(true),
		DataObjectField(true, true, false), 

		 Required(ErrorMessage=  @"DocumentId is required")		]
		public virtual int DocumentId
		{
			get
			{ return entityData.DocumentId; }
			
			set
			{
				// Assigning an equal value returns early. No event is raised, and the state does
				// not change.
				if (entityData.DocumentId == value)
					return;
			
				// The changing notifications carry the old value and run before the field is
				// written. The changed notifications below carry the new value.
				OnPropertyChanging("DocumentId");
				OnColumnChanging(DocumentInfoColumn.DocumentId, entityData.DocumentId);
				entityData.DocumentId = value;
				// 
				// Update the EntityId if part of the key changes and it was previously set
				// 
				EntityId.DocumentId = value;
				// Only Unchanged moves to Changed. An Added entity stays Added, and a Deleted one
				// stays Deleted, so the save step still inserts or deletes it.
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DocumentId, entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}

		/// <summary>
		/// The value for the DocumentTitle property.
		/// </summary>
		/// <value>This type is nvarchar in the database with a maximum length of <c>255</c> characters..</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false, 255) , 

		 Required(ErrorMessage=  @"DocumentTitle is required")		]
		public virtual string DocumentTitle
		{
			get
			{ return entityData.DocumentTitle; }
			
			set
			{
				// String comparison here is by value and ordinal, so a change in letter case
				// counts as a change.
				if (entityData.DocumentTitle == value)
					return;
			
				// The order is PropertyChanging, ColumnChanging, write, state update,
				// ColumnChanged, then PropertyChanged. Only ColumnChanged goes on to notify the
				// parent list.
				OnPropertyChanging("DocumentTitle");
				OnColumnChanging(DocumentInfoColumn.DocumentTitle, entityData.DocumentTitle);
				entityData.DocumentTitle = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DocumentTitle, entityData.DocumentTitle);
				OnPropertyChanged("DocumentTitle");
			}
		}

		/// <summary>
		/// The value for the OriginalFileName property.
		/// </summary>
		/// <value>This type is nvarchar in the database with a maximum length of <c>400</c> characters..</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false, 400) , 

		 Required(ErrorMessage=  @"OriginalFileName is required")		]
		public virtual string OriginalFileName
		{
			get
			{ return entityData.OriginalFileName; }
			
			set
			{
				if (entityData.OriginalFileName == value)
					return;
			
				OnPropertyChanging("OriginalFileName");
				OnColumnChanging(DocumentInfoColumn.OriginalFileName, entityData.OriginalFileName);
				entityData.OriginalFileName = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.OriginalFileName, entityData.OriginalFileName);
				OnPropertyChanged("OriginalFileName");
			}
		}

		/// <summary>
		/// The value for the OutputFileName property.
		/// </summary>
		/// <value>This type is nvarchar in the database with a maximum length of <c>400</c> characters..</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false, 400) , 

		 Required(ErrorMessage=  @"OutputFileName is required")		]
		public virtual string OutputFileName
		{
			get
			{ return entityData.OutputFileName; }
			
			set
			{
				if (entityData.OutputFileName == value)
					return;
			
				OnPropertyChanging("OutputFileName");
				OnColumnChanging(DocumentInfoColumn.OutputFileName, entityData.OutputFileName);
				entityData.OutputFileName = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.OutputFileName, entityData.OutputFileName);
				OnPropertyChanged("OutputFileName");
			}
		}

		/// <summary>
		/// The value for the FileExtension property.
		/// </summary>
		/// <value>This type is nvarchar in the database with a maximum length of <c>20</c> characters..</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false, 20) , 

		 Required(ErrorMessage=  @"FileExtension is required")		]
		public virtual string FileExtension
		{
			get
			{ return entityData.FileExtension; }
			
			set
			{
				if (entityData.FileExtension == value)
					return;
			
				OnPropertyChanging("FileExtension");
				OnColumnChanging(DocumentInfoColumn.FileExtension, entityData.FileExtension);
				entityData.FileExtension = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.FileExtension, entityData.FileExtension);
				OnPropertyChanged("FileExtension");
			}
		}

		/// <summary>
		/// The value for the DocumentSummary property.
		/// </summary>
		/// <value>This type is nvarchar in the database with a maximum length of <c>2000</c> characters..</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, true, 2000) ]
		public virtual string DocumentSummary
		{
			get
			{ return entityData.DocumentSummary; }
			
			set
			{
				if (entityData.DocumentSummary == value)
					return;
			
				OnPropertyChanging("DocumentSummary");
				OnColumnChanging(DocumentInfoColumn.DocumentSummary, entityData.DocumentSummary);
				entityData.DocumentSummary = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DocumentSummary, entityData.DocumentSummary);
				OnPropertyChanged("DocumentSummary");
			}
		}

		/// <summary>
		/// The value for the DocumentSizeBytes property.
		/// </summary>
		/// <value>This type is bigint in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false), 

		 Required(ErrorMessage=  @"DocumentSizeBytes is required")		]
		public virtual long DocumentSizeBytes
		{
			get
			{ return entityData.DocumentSizeBytes; }
			
			set
			{
				if (entityData.DocumentSizeBytes == value)
					return;
			
				OnPropertyChanging("DocumentSizeBytes");
				OnColumnChanging(DocumentInfoColumn.DocumentSizeBytes, entityData.DocumentSizeBytes);
				entityData.DocumentSizeBytes = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DocumentSizeBytes, entityData.DocumentSizeBytes);
				OnPropertyChanged("DocumentSizeBytes");
			}
		}

		/// <summary>
		/// The value for the DateArchived property.
		/// </summary>
		/// <value>This type is datetime in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false), 

		 Required(ErrorMessage=  @"DateArchived is required")		]
		public virtual System.DateTime DateArchived
		{
			get
			{ return entityData.DateArchived; }
			
			set
			{
				if (entityData.DateArchived == value)
					return;
			
				OnPropertyChanging("DateArchived");
				OnColumnChanging(DocumentInfoColumn.DateArchived, entityData.DateArchived);
				entityData.DateArchived = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DateArchived, entityData.DateArchived);
				OnPropertyChanged("DateArchived");
			}
		}

		/// <summary>
		/// The value for the DateLastDownloaded property.
		/// </summary>
		/// <value>This type is datetime in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, true)]
		public virtual System.Nullable<System.DateTime> DateLastDownloaded
		{
			get
			{ return entityData.DateLastDownloaded; }
			
			set
			{
				// Nullable comparison treats two nulls as equal and null against a value as
				// different.
				if (entityData.DateLastDownloaded == value)
					return;
			
				OnPropertyChanging("DateLastDownloaded");
				OnColumnChanging(DocumentInfoColumn.DateLastDownloaded, entityData.DateLastDownloaded);
				entityData.DateLastDownloaded = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DateLastDownloaded, entityData.DateLastDownloaded);
				OnPropertyChanged("DateLastDownloaded");
			}
		}

		/// <summary>
		/// The value for the UserIdCreator property.
		/// </summary>
		/// <value>This type is smallint in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false), 

		 Required(ErrorMessage=  @"UserIdCreator is required")		]
		public virtual System.Int16 UserIdCreator
		{
			get
			{ return entityData.UserIdCreator; }
			
			set
			{
				if (entityData.UserIdCreator == value)
					return;
			
				OnPropertyChanging("UserIdCreator");
				OnColumnChanging(DocumentInfoColumn.UserIdCreator, entityData.UserIdCreator);
				entityData.UserIdCreator = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.UserIdCreator, entityData.UserIdCreator);
				OnPropertyChanged("UserIdCreator");
			}
		}

		/// <summary>
		/// The value for the UserIdLastDownloaded property.
		/// </summary>
		/// <value>This type is smallint in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int16> UserIdLastDownloaded
		{
			get
			{ return entityData.UserIdLastDownloaded; }
			
			set
			{
				if (entityData.UserIdLastDownloaded == value)
					return;
			
				OnPropertyChanging("UserIdLastDownloaded");
				OnColumnChanging(DocumentInfoColumn.UserIdLastDownloaded, entityData.UserIdLastDownloaded);
				entityData.UserIdLastDownloaded = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.UserIdLastDownloaded, entityData.UserIdLastDownloaded);
				OnPropertyChanged("UserIdLastDownloaded");
			}
		}

		/// <summary>
		/// The value for the DocumentActive property.
		/// </summary>
		/// <value>This type is bit in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, false), 

		 Required(ErrorMessage=  @"DocumentActive is required")		]
		public virtual System.Boolean DocumentActive
		{
			get
			{ return entityData.DocumentActive; }
			
			set
			{
				if (entityData.DocumentActive == value)
					return;
			
				OnPropertyChanging("DocumentActive");
				OnColumnChanging(DocumentInfoColumn.DocumentActive, entityData.DocumentActive);
				entityData.DocumentActive = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DocumentActive, entityData.DocumentActive);
				OnPropertyChanged("DocumentActive");
			}
		}

		/// <summary>
		/// The value for the DateLastWriteTime property.
		/// </summary>
		/// <value>This type is datetime in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, true)]
		public virtual System.Nullable<System.DateTime> DateLastWriteTime
		{
			get
			{ return entityData.DateLastWriteTime; }
			
			set
			{
				if (entityData.DateLastWriteTime == value)
					return;
			
				OnPropertyChanging("DateLastWriteTime");
				OnColumnChanging(DocumentInfoColumn.DateLastWriteTime, entityData.DateLastWriteTime);
				entityData.DateLastWriteTime = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DateLastWriteTime, entityData.DateLastWriteTime);
				OnPropertyChanged("DateLastWriteTime");
			}
		}

		/// <summary>
		/// The value for the DisplayFileName property.
		/// </summary>
		/// <value>This type is nvarchar in the database.</value>
		[DescriptionAttribute(@""), 

		Bindable(true),
		DataObjectField(false, false, true) ]
		public virtual System.String DisplayFileName
		{
			get
			{ return entityData.DisplayFileName; }
			
			set
			{
				if (entityData.DisplayFileName == value)
					return;
			
				OnPropertyChanging("DisplayFileName");
				OnColumnChanging(DocumentInfoColumn.DisplayFileName, entityData.DisplayFileName);
				entityData.DisplayFileName = value;
				if ( EntityState == EntityState.Unchanged )
				{
					EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(DocumentInfoColumn.DisplayFileName, entityData.DisplayFileName);
				OnPropertyChanged("DisplayFileName");
			}
		}
		
		/// <summary>
		/// The value for the UserIdLastDownloadedSource property.
		/// </summary>
		[XmlIgnoreAttribute()]
		[Bindable(true), Browsable(false)]
		public virtual MeltaRex.NetTiers.Entities.UserInfo UserIdLastDownloadedSource
		{
			// The related-record setters write straight to the data. They raise no events and
			// never change the entity state.
			get { return entityData.UserIdLastDownloadedSource; }
			set { entityData.UserIdLastDownloadedSource = value; }
		}

		/// <summary>
		/// The value for the UserIdCreatorSource property.
		/// </summary>
		[XmlIgnoreAttribute()]
		[Bindable(true), Browsable(false)]
		public virtual MeltaRex.NetTiers.Entities.UserInfo UserIdCreatorSource
		{
			get { return entityData.UserIdCreatorSource; }
			set { entityData.UserIdCreatorSource = value; }
		}
		
		/// <summary>
		/// Gets or sets the DocumentPreview for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual MeltaRex.NetTiers.Entities.DocumentPreview DocumentPreview
		{
			// Related records live in the data object, so CancelChanges and CancelEdit replace
			// them along with the column values.
			get { return entityData.DocumentPreview; }
			set	{ entityData.DocumentPreview = value; }
		}

		/// <summary>
		/// Gets or sets the DocumentVersionRelationshipCollection for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentVersionRelationship> DocumentVersionRelationshipCollection
		{
			get { return entityData.DocumentVersionRelationshipCollection; }
			set	{ entityData.DocumentVersionRelationshipCollection = value; }
		}

		/// <summary>
		/// Gets or sets the UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual TList<MeltaRex.NetTiers.Entities.UserInfo> UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo
		{
			get { return entityData.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo; }
			set	{ entityData.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo = value; }
		}

		/// <summary>
		/// Gets or sets the DocumentInfoLegacyRecord for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord DocumentInfoLegacyRecord
		{
			get { return entityData.DocumentInfoLegacyRecord; }
			set	{ entityData.DocumentInfoLegacyRecord = value; }
		}

		/// <summary>
		/// Gets or sets the UserViewAccessToDocumentInfoCollection for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> UserViewAccessToDocumentInfoCollection
		{
			get { return entityData.UserViewAccessToDocumentInfoCollection; }
			set	{ entityData.UserViewAccessToDocumentInfoCollection = value; }
		}

		/// <summary>
		/// Gets or sets the Sequence for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual MeltaRex.NetTiers.Entities.Sequence Sequence
		{
			get { return entityData.Sequence; }
			set	{ entityData.Sequence = value; }
		}

		/// <summary>
		/// Gets or sets the DocumentLock for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual MeltaRex.NetTiers.Entities.DocumentLock DocumentLock
		{
			get { return entityData.DocumentLock; }
			set	{ entityData.DocumentLock = value; }
		}

		/// <summary>
		/// Gets or sets the DocumentGroupNodeDocumentRecordCollection for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord> DocumentGroupNodeDocumentRecordCollection
		{
			get { return entityData.DocumentGroupNodeDocumentRecordCollection; }
			set	{ entityData.DocumentGroupNodeDocumentRecordCollection = value; }
		}

		/// <summary>
		/// Gets or sets the NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentGroupNode> NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord
		{
			get { return entityData.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord; }
			set	{ entityData.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord = value; }
		}

		/// <summary>
		/// Gets or sets the DocumentNoteCollection for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentNote> DocumentNoteCollection
		{
			get { return entityData.DocumentNoteCollection; }
			set	{ entityData.DocumentNoteCollection = value; }
		}

		/// <summary>
		/// Gets or sets the DocumentLogCollection for this Entity.
		/// </summary>
		[Bindable(true)]
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentLog> DocumentLogCollection
		{
			get { return entityData.DocumentLogCollection; }
			set	{ entityData.DocumentLogCollection = value; }
		}		
		
		#endregion Properties

		#region Validation
		
		/// <summary>
		/// Adds validation rules for the object.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Column 'DocumentTitle'
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.NotNull, new ValidationRuleArgs("DocumentTitle", "Document Title"));
			
			// The length limits match the nvarchar sizes of the columns: 255, 400, 400, 20 and
			// 2000.
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, 
					new MeltaRex.NetTiers.Entities.Validation.CommonRules.MaxLengthRuleArgs("DocumentTitle", "Document Title", 255));
			

			// Column 'OriginalFileName'
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.NotNull, new ValidationRuleArgs("OriginalFileName", "Original File Name"));
			
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, 
					new MeltaRex.NetTiers.Entities.Validation.CommonRules.MaxLengthRuleArgs("OriginalFileName", "Original File Name", 400));
			

			// Column 'OutputFileName'
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.NotNull, new ValidationRuleArgs("OutputFileName", "Output File Name"));
			
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, 
					new MeltaRex.NetTiers.Entities.Validation.CommonRules.MaxLengthRuleArgs("OutputFileName", "Output File Name", 400));
			

			// Column 'FileExtension'
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.NotNull, new ValidationRuleArgs("FileExtension", "File Extension"));
			
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, 
					new MeltaRex.NetTiers.Entities.Validation.CommonRules.MaxLengthRuleArgs("FileExtension", "File Extension", 20));
			

			// Column 'DocumentSummary'
			
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, 
					new MeltaRex.NetTiers.Entities.Validation.CommonRules.MaxLengthRuleArgs("DocumentSummary", "Document Summary", 2000));
			
		}

		#endregion Validation
		
		#region Table Meta Data

		/// <summary>
		/// Gets the name of the Table.
		/// </summary>
		/// <value>Returns <c>Document_Info</c>.</value>
		[Browsable(false), XmlIgnoreAttribute()]
		public override string TableName
		{
			// This is the database table name used with the column list above.
			get { return @"Document_Info";	}
		}

		/// <summary>
		/// Gets the table columns.
		/// </summary>
		/// <value>An <see langword="array"/> of strings.</value>
		[Browsable(false), XmlIgnoreAttribute()]
		public override string[] TableColumns
		{
			// The database column names are listed in the same order as the properties.
			get { return new string[] { "Document_ID", "Document_Title", "Original_File_Name", "Output_File_Name", "File_Extension", "Document_Summary", "Document_Size_Bytes", "Date_Archived", "Date_Last_Downloaded", "User_ID_Creator", "User_ID_Last_Downloaded", "Document_Active", "Date_Last_Write_Time", "Display_File_Name" }; }
		}
		
		#endregion Table Meta Data
		
		
		#region Events Code

		/// <summary>
		/// Occurs when a column value is about to change.
		/// </summary>
		[field:NonSerialized]
		public event DocumentInfoEventHandler ColumnChanging;

		/// <summary>
		/// Occurs after a column value has changed.
		/// </summary>
		[field:NonSerialized]
		public event DocumentInfoEventHandler ColumnChanged;

		/// <summary>
		/// Called when [column changing].
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanging(DocumentInfoColumn column)
		{
			// These overloads pass a null value to the event arguments.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanged(DocumentInfoColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when [column changing].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(DocumentInfoColumn column, object value)
		{
			// This runs before the suppression check, so the entity is dropped from the
			// EntityManager even while events are suppressed. That happens when it is tracked, was
			// not just added, and the manager is set not to track changed entities.
			if(IsEntityTracked 
				&& EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
						
			// When events are suppressed, the ColumnChanging event is never raised, but the
			// tracking step above has already happened.
			if( SuppressEntityEvents )
			{
				return;
			}
			if(this.ColumnChanging != null)
			{
				ColumnChanging(this, new DocumentInfoEventArgs( column, value ));
			}
		}

		
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(DocumentInfoColumn column, object value)
		{
			if( SuppressEntityEvents )
			{
				return;
			}
			
			if(this.ColumnChanged != null)
			{
				ColumnChanged(this, new DocumentInfoEventArgs(column, value));
			}
			
			// The parent list is told only after the ColumnChanged listeners have run.
			OnEntityChanged();
		}

		#endregion

		#region DataProperty
		/// <summary>
		/// Class to hold the actual private instance date for the Entity Properties
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentInfoEntityData : ICloneable, ICloneableEx
		{
			public int DocumentId = (int) 0;
			/// <summary>
			/// The required strings start empty rather than null. DocumentSummary and
			/// DisplayFileName, which the database allows to be null, start as null.
			/// </summary>
			public string DocumentTitle = string.Empty;
			public string OriginalFileName = string.Empty;
			public string OutputFileName = string.Empty;
			public string FileExtension = string.Empty;
			public System.String DocumentSummary = null;
			public long DocumentSizeBytes = (long) 0;
			/// <summary>
			/// DateArchived defaults to DateTime.MinValue when never set.
			/// </summary>
			public DateTime DateArchived = DateTime.MinValue;
			public System.Nullable<DateTime> DateLastDownloaded = null;
			public System.Int16 UserIdCreator = (System.Int16) 0;
			public System.Nullable<System.Int16> UserIdLastDownloaded = null;
			public System.Boolean DocumentActive = false;
			public System.Nullable<DateTime> DateLastWriteTime = null;
			public System.String DisplayFileName = null;
			private MeltaRex.NetTiers.Entities.UserInfo _userIdLastDownloadedSource = null;
			private MeltaRex.NetTiers.Entities.UserInfo _userIdCreatorSource = null;
			private MeltaRex.NetTiers.Entities.DocumentPreview _documentPreviewDocumentId;
			private TList<MeltaRex.NetTiers.Entities.DocumentVersionRelationship> _documentVersionRelationshipDocumentId;
			private TList<MeltaRex.NetTiers.Entities.UserInfo> userIdUserInfoCollectionFromUserViewAccessToDocumentInfo;
			private MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord _documentInfoLegacyRecordDocumentId;
			private TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> _userViewAccessToDocumentInfoDocumentId;
			private MeltaRex.NetTiers.Entities.Sequence _sequenceId;
			private MeltaRex.NetTiers.Entities.DocumentLock _documentLockDocumentId;
			private TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord> _documentGroupNodeDocumentRecordDocumentId;
			private TList<MeltaRex.NetTiers.Entities.DocumentGroupNode> nodeIdDocumentGroupNodeCollectionFromDocumentGroupNodeDocumentRecord;
			private TList<MeltaRex.NetTiers.Entities.DocumentNote> _documentNoteDocumentId;
			private TList<MeltaRex.NetTiers.Entities.DocumentLog> _documentLogDocumentId;

			/// <summary>
			/// A new data object starts as Added, so a fresh entity is treated as an insert until
			/// something sets its state.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			/// <summary>This property is used for internal state management.</summary>
			[XmlIgnoreAttribute(), Browsable(false)]
			public EntityState EntityState 		{ get { return currentEntityState; } set { currentEntityState = value; } }

			
			#region UserIdLastDownloadedSource
			/// <summary>
			/// The value for the UserIdLastDownloadedSource property.
			/// </summary>
			[XmlIgnoreAttribute()]
			[Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.UserInfo UserIdLastDownloadedSource
			{
				get { return _userIdLastDownloadedSource; }
				set { _userIdLastDownloadedSource = value; }
			}
	        #endregion
	
			#region UserIdCreatorSource
			/// <summary>
			/// The value for the UserIdCreatorSource property.
			/// </summary>
			[XmlIgnoreAttribute()]
			[Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.UserInfo UserIdCreatorSource
			{
				get { return _userIdCreatorSource; }
				set { _userIdCreatorSource = value; }
			}
	        #endregion
			
			#region DocumentPreview
			/// <summary>
			/// Gets or sets the DocumentPreview for this Entity.
			/// </summary>
			public MeltaRex.NetTiers.Entities.DocumentPreview DocumentPreview
			{
				get { return _documentPreviewDocumentId; }
				set { _documentPreviewDocumentId = value; }
			}
	        #endregion

			#region DocumentVersionRelationshipCollection
			/// <summary>
			/// Gets or sets the DocumentVersionRelationshipCollection for this Entity.
			/// </summary>
			public TList<MeltaRex.NetTiers.Entities.DocumentVersionRelationship> DocumentVersionRelationshipCollection
			{
				get
				{
					// The list is created on first read, so callers never see null. Just reading
					// it on an empty entity allocates a list.
					if (_documentVersionRelationshipDocumentId == null)
					{
					 	_documentVersionRelationshipDocumentId = new TList<MeltaRex.NetTiers.Entities.DocumentVersionRelationship>();
					}
					
					return _documentVersionRelationshipDocumentId;
				}
				
				set { _documentVersionRelationshipDocumentId = value; }
			}
	        #endregion

			#region UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo
			/// <summary>
			/// Gets or sets the UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo for this Entity.
			/// </summary>
			public TList<MeltaRex.NetTiers.Entities.UserInfo> UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo
			{
				get
				{
					if (userIdUserInfoCollectionFromUserViewAccessToDocumentInfo == null)
					{
					 	userIdUserInfoCollectionFromUserViewAccessToDocumentInfo = new TList<MeltaRex.NetTiers.Entities.UserInfo>();
					}
					
					return userIdUserInfoCollectionFromUserViewAccessToDocumentInfo;
				}
				
				set { userIdUserInfoCollectionFromUserViewAccessToDocumentInfo = value; }
			}
	        #endregion

			#region DocumentInfoLegacyRecord
			/// <summary>
			/// Gets or sets the DocumentInfoLegacyRecord for this Entity.
			/// </summary>
			public MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord DocumentInfoLegacyRecord
			{
				get { return _documentInfoLegacyRecordDocumentId; }
				set { _documentInfoLegacyRecordDocumentId = value; }
			}
	        #endregion

			#region UserViewAccessToDocumentInfoCollection
			/// <summary>
			/// Gets or sets the UserViewAccessToDocumentInfoCollection for this Entity.
			/// </summary>
			public TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> UserViewAccessToDocumentInfoCollection
			{
				get
				{
					if (_userViewAccessToDocumentInfoDocumentId == null)
					{
					 	_userViewAccessToDocumentInfoDocumentId = new TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo>();
					}
					
					return _userViewAccessToDocumentInfoDocumentId;
				}
				
				set { _userViewAccessToDocumentInfoDocumentId = value; }
			}
	        #endregion

			#region Sequence
			/// <summary>
			/// Gets or sets the Sequence for this Entity.
			/// </summary>
			public MeltaRex.NetTiers.Entities.Sequence Sequence
			{
				get { return _sequenceId; }
				set { _sequenceId = value; }
			}
	        #endregion

			#region DocumentLock
			/// <summary>
			/// Gets or sets the DocumentLock for this Entity.
			/// </summary>
			public MeltaRex.NetTiers.Entities.DocumentLock DocumentLock
			{
				get { return _documentLockDocumentId; }
				set { _documentLockDocumentId = value; }
			}
	        #endregion

			#region DocumentGroupNodeDocumentRecordCollection
			/// <summary>
			/// Gets or sets the DocumentGroupNodeDocumentRecordCollection for this Entity.
			/// </summary>
			public TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord> DocumentGroupNodeDocumentRecordCollection
			{
				get
				{
					if (_documentGroupNodeDocumentRecordDocumentId == null)
					{
					 	_documentGroupNodeDocumentRecordDocumentId = new TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord>();
					}
					
					return _documentGroupNodeDocumentRecordDocumentId;
				}
				
				set { _documentGroupNodeDocumentRecordDocumentId = value; }
			}
	        #endregion

			#region NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord
			/// <summary>
			/// Gets or sets the NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord for this Entity.
			/// </summary>
			public TList<MeltaRex.NetTiers.Entities.DocumentGroupNode> NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord
			{
				get
				{
					if (nodeIdDocumentGroupNodeCollectionFromDocumentGroupNodeDocumentRecord == null)
					{
					 	nodeIdDocumentGroupNodeCollectionFromDocumentGroupNodeDocumentRecord = new TList<MeltaRex.NetTiers.Entities.DocumentGroupNode>();
					}
					
					return nodeIdDocumentGroupNodeCollectionFromDocumentGroupNodeDocumentRecord;
				}
				
				set { nodeIdDocumentGroupNodeCollectionFromDocumentGroupNodeDocumentRecord = value; }
			}
	        #endregion

			#region DocumentNoteCollection
			/// <summary>
			/// Gets or sets the DocumentNoteCollection for this Entity.
			/// </summary>
			public TList<MeltaRex.NetTiers.Entities.DocumentNote> DocumentNoteCollection
			{
				get
				{
					if (_documentNoteDocumentId == null)
					{
					 	_documentNoteDocumentId = new TList<MeltaRex.NetTiers.Entities.DocumentNote>();
					}
					
					return _documentNoteDocumentId;
				}
				
				set { _documentNoteDocumentId = value; }
			}
	        #endregion

			#region DocumentLogCollection
			/// <summary>
			/// Gets or sets the DocumentLogCollection for this Entity.
			/// </summary>
			public TList<MeltaRex.NetTiers.Entities.DocumentLog> DocumentLogCollection
			{
				get
				{
					if (_documentLogDocumentId == null)
					{
					 	_documentLogDocumentId = new TList<MeltaRex.NetTiers.Entities.DocumentLog>();
					}
					
					return _documentLogDocumentId;
				}
				
				set { _documentLogDocumentId = value; }
			}
	        #endregion


			#region IClonable Members
			
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				DocumentInfoBase.DocumentInfoEntityData _tmp = new DocumentInfoBase.DocumentInfoEntityData();
				
				_tmp.DocumentId = this.DocumentId;
				_tmp.DocumentTitle = this.DocumentTitle;
				_tmp.OriginalFileName = this.OriginalFileName;
				_tmp.OutputFileName = this.OutputFileName;
				_tmp.FileExtension = this.FileExtension;
				_tmp.DocumentSummary = this.DocumentSummary;
				_tmp.DocumentSizeBytes = this.DocumentSizeBytes;
				_tmp.DateArchived = this.DateArchived;
				_tmp.DateLastDownloaded = this.DateLastDownloaded;
				_tmp.UserIdCreator = this.UserIdCreator;
				_tmp.UserIdLastDownloaded = this.UserIdLastDownloaded;
				_tmp.DocumentActive = this.DocumentActive;
				_tmp.DateLastWriteTime = this.DateLastWriteTime;
				_tmp.DisplayFileName = this.DisplayFileName;
				// Each related value is copied only when present. The backing fields are tested
				// rather than the properties, so cloning never creates empty lists on the source
				// through the lazy getters.
				if (UserIdLastDownloadedSource != null)
				    _tmp.UserIdLastDownloadedSource = DocumentInfoBase.MakeCopyOf(this.UserIdLastDownloadedSource) as MeltaRex.NetTiers.Entities.UserInfo;
				if (UserIdCreatorSource != null)
				    _tmp.UserIdCreatorSource = DocumentInfoBase.MakeCopyOf(this.UserIdCreatorSource) as MeltaRex.NetTiers.Entities.UserInfo;
				// In this overload the related values are copied with the single-argument
				// MakeCopyOf, which calls plain Clone. Shared or cyclic references are therefore
				// not reused here.
				if (_documentPreviewDocumentId != null)
					_tmp.DocumentPreview = (MeltaRex.NetTiers.Entities.DocumentPreview)DocumentInfoBase.MakeCopyOf(this.DocumentPreview);
				if (_documentVersionRelationshipDocumentId != null)
					_tmp.DocumentVersionRelationshipCollection = (TList<MeltaRex.NetTiers.Entities.DocumentVersionRelationship>)DocumentInfoBase.MakeCopyOf(this.DocumentVersionRelationshipCollection);
				if (userIdUserInfoCollectionFromUserViewAccessToDocumentInfo != null)
					_tmp.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo = (TList<MeltaRex.NetTiers.Entities.UserInfo>)DocumentInfoBase.MakeCopyOf(this.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo);
				if (_documentInfoLegacyRecordDocumentId != null)
					_tmp.DocumentInfoLegacyRecord = (MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord)DocumentInfoBase.MakeCopyOf(this.DocumentInfoLegacyRecord);
				if (_userViewAccessToDocumentInfoDocumentId != null)
					_tmp.UserViewAccessToDocumentInfoCollection = (TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo>)DocumentInfoBase.MakeCopyOf(this.UserViewAccessToDocumentInfoCollection);
				if (_sequenceId != null)
					_tmp.Sequence = (MeltaRex.NetTiers.Entities.Sequence)DocumentInfoBase.MakeCopyOf(this.Sequence);
				if (_documentLockDocumentId != null)
					_tmp.DocumentLock = (MeltaRex.NetTiers.Entities.DocumentLock)DocumentInfoBase.MakeCopyOf(this.DocumentLock);
				if (_documentGroupNodeDocumentRecordDocumentId != null)
					_tmp.DocumentGroupNodeDocumentRecordCollection = (TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord>)DocumentInfoBase.MakeCopyOf(this.DocumentGroupNodeDocumentRecordCollection);
				if (nodeIdDocumentGroupNodeCollectionFromDocumentGroupNodeDocumentRecord != null)
					_tmp.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord = (TList<MeltaRex.NetTiers.Entities.DocumentGroupNode>)DocumentInfoBase.MakeCopyOf(this.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord);
				if (_documentNoteDocumentId != null)
					_tmp.DocumentNoteCollection = (TList<MeltaRex.NetTiers.Entities.DocumentNote>)DocumentInfoBase.MakeCopyOf(this.DocumentNoteCollection);
				if (_documentLogDocumentId != null)
					_tmp.DocumentLogCollection = (TList<MeltaRex.NetTiers.Entities.DocumentLog>)DocumentInfoBase.MakeCopyOf(this.DocumentLogCollection);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}			

			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <param name="existingCopies">A IDictionary object that represents the current tree heirarchy.</param>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
				{
					// Without a dictionary, a new one is used, so copies reused within one call
					// stay separate from any other call.
					existingCopies = new Hashtable();
				}
			
				DocumentInfoBase.DocumentInfoEntityData _tmp = new DocumentInfoBase.DocumentInfoEntityData();
				
				_tmp.DocumentId = this.DocumentId;
				_tmp.DocumentTitle = this.DocumentTitle;
				_tmp.OriginalFileName = this.OriginalFileName;
				_tmp.OutputFileName = this.OutputFileName;
				_tmp.FileExtension = this.FileExtension;
				_tmp.DocumentSummary = this.DocumentSummary;
				_tmp.DocumentSizeBytes = this.DocumentSizeBytes;
				_tmp.DateArchived = this.DateArchived;
				_tmp.DateLastDownloaded = this.DateLastDownloaded;
				_tmp.UserIdCreator = this.UserIdCreator;
				_tmp.UserIdLastDownloaded = this.UserIdLastDownloaded;
				_tmp.DocumentActive = this.DocumentActive;
				_tmp.DateLastWriteTime = this.DateLastWriteTime;
				_tmp.DisplayFileName = this.DisplayFileName;
				// A user already present in existingCopies is reused instead of copied again. That
				// keeps shared references shared and stops cycles from recursing.
				if (UserIdLastDownloadedSource != null && existingCopies.Contains(UserIdLastDownloadedSource)) 
					_tmp.UserIdLastDownloadedSource = existingCopies[UserIdLastDownloadedSource] as MeltaRex.NetTiers.Entities.UserInfo;
				else
				    _tmp.UserIdLastDownloadedSource = DocumentInfoBase.MakeCopyOf(this.UserIdLastDownloadedSource, existingCopies) as MeltaRex.NetTiers.Entities.UserInfo;
				if (UserIdCreatorSource != null && existingCopies.Contains(UserIdCreatorSource)) 
					_tmp.UserIdCreatorSource = existingCopies[UserIdCreatorSource] as MeltaRex.NetTiers.Entities.UserInfo;
				else
				    _tmp.UserIdCreatorSource = DocumentInfoBase.MakeCopyOf(this.UserIdCreatorSource, existingCopies) as MeltaRex.NetTiers.Entities.UserInfo;
				// Unlike the overload without a dictionary, these use the properties, so the lazy
				// getters create empty lists on the source before copying.
				_tmp.DocumentPreview = (MeltaRex.NetTiers.Entities.DocumentPreview)DocumentInfoBase.MakeCopyOf(this.DocumentPreview, existingCopies);
				_tmp.DocumentVersionRelationshipCollection = (TList<MeltaRex.NetTiers.Entities.DocumentVersionRelationship>)DocumentInfoBase.MakeCopyOf(this.DocumentVersionRelationshipCollection, existingCopies);
				_tmp.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo = (TList<MeltaRex.NetTiers.Entities.UserInfo>)DocumentInfoBase.MakeCopyOf(this.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo, existingCopies);
				_tmp.DocumentInfoLegacyRecord = (MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord)DocumentInfoBase.MakeCopyOf(this.DocumentInfoLegacyRecord, existingCopies);
				_tmp.UserViewAccessToDocumentInfoCollection = (TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo>)DocumentInfoBase.MakeCopyOf(this.UserViewAccessToDocumentInfoCollection, existingCopies);
				_tmp.Sequence = (MeltaRex.NetTiers.Entities.Sequence)DocumentInfoBase.MakeCopyOf(this.Sequence, existingCopies);
				_tmp.DocumentLock = (MeltaRex.NetTiers.Entities.DocumentLock)DocumentInfoBase.MakeCopyOf(this.DocumentLock, existingCopies);
				_tmp.DocumentGroupNodeDocumentRecordCollection = (TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord>)DocumentInfoBase.MakeCopyOf(this.DocumentGroupNodeDocumentRecordCollection, existingCopies);
				_tmp.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord = (TList<MeltaRex.NetTiers.Entities.DocumentGroupNode>)DocumentInfoBase.MakeCopyOf(this.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord, existingCopies);
				_tmp.DocumentNoteCollection = (TList<MeltaRex.NetTiers.Entities.DocumentNote>)DocumentInfoBase.MakeCopyOf(this.DocumentNoteCollection, existingCopies);
				_tmp.DocumentLogCollection = (TList<MeltaRex.NetTiers.Entities.DocumentLog>)DocumentInfoBase.MakeCopyOf(this.DocumentLogCollection, existingCopies);
				// The entity state travels with the data, so restoring a clone also restores the
				// state the entity had when the clone was made.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}	
	
			#endregion
		}
		#endregion

        #region ICloneableEx members

        /// <summary>
        /// Creates a copy of this entity.
        /// </summary>
        public virtual DocumentInfo Copy()
        {
            return Copy(null);
        }

        #region Copy

        /// <summary>
        /// Creates a copy of this entity, reusing the copies already made in <paramref name="existingCopies"/>.
        /// </summary>
        protected virtual DocumentInfo Copy(IDictionary existingCopies)
        {
			// A null dictionary starts a new copy run with nothing shared.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentInfo newInstance = new DocumentInfo();
			// The source is registered before any related record is copied, so a related record
			// that points back to this entity finds this new copy in the dictionary. Without that,
			// a cycle between this entity and its children would recurse without end.
			existingCopies.Add(this, newInstance);

            // Event suppression is turned on before any setter runs. The copy then raises no
            // ColumnChanging, ColumnChanged or EntityChanged notifications, and the check in
            // OnColumnChanging never reaches its event part while the fields are filled.
            newInstance.SuppressEntityEvents = true;
			newInstance.DocumentId = this.DocumentId;
			newInstance.DocumentTitle = this.DocumentTitle;
			newInstance.OriginalFileName = this.OriginalFileName;
			newInstance.OutputFileName = this.OutputFileName;
			newInstance.FileExtension = this.FileExtension;
			newInstance.DocumentSummary = this.DocumentSummary;
			newInstance.DocumentSizeBytes = this.DocumentSizeBytes;
			newInstance.DateArchived = this.DateArchived;
			newInstance.DateLastDownloaded = this.DateLastDownloaded;
			newInstance.UserIdCreator = this.UserIdCreator;
			newInstance.UserIdLastDownloaded = this.UserIdLastDownloaded;
			newInstance.DocumentActive = this.DocumentActive;
			newInstance.DateLastWriteTime = this.DateLastWriteTime;
			newInstance.DisplayFileName = this.DisplayFileName;
			// A creator or downloader user already copied elsewhere in this copy run is reused, so
			// two entities that share one user still share one copy.
			if (this.UserIdLastDownloadedSource != null && existingCopies.Contains(this.UserIdLastDownloadedSource)) 
				newInstance.UserIdLastDownloadedSource = existingCopies[this.UserIdLastDownloadedSource] as MeltaRex.NetTiers.Entities.UserInfo;
			else
				newInstance.UserIdLastDownloadedSource = MakeCopyOf(this.UserIdLastDownloadedSource, existingCopies) as MeltaRex.NetTiers.Entities.UserInfo;
			if (this.UserIdCreatorSource != null && existingCopies.Contains(this.UserIdCreatorSource)) 
				newInstance.UserIdCreatorSource = existingCopies[this.UserIdCreatorSource] as MeltaRex.NetTiers.Entities.UserInfo;
			else
				newInstance.UserIdCreatorSource = MakeCopyOf(this.UserIdCreatorSource, existingCopies) as MeltaRex.NetTiers.Entities.UserInfo;
			// ChildCollections
			newInstance.DocumentPreview = (MeltaRex.NetTiers.Entities.DocumentPreview)DocumentInfoBase.MakeCopyOf(this.DocumentPreview, existingCopies);
			// These getters create an empty list on the source when the backing field is null, so
			// copying always leaves the source and the copy with non-null collections.
			newInstance.DocumentVersionRelationshipCollection = (TList<MeltaRex.NetTiers.Entities.DocumentVersionRelationship>)DocumentInfoBase.MakeCopyOf(this.DocumentVersionRelationshipCollection, existingCopies);
			newInstance.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo = (TList<MeltaRex.NetTiers.Entities.UserInfo>)DocumentInfoBase.MakeCopyOf(this.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo, existingCopies);
			newInstance.DocumentInfoLegacyRecord = (MeltaRex.NetTiers.Entities.DocumentInfoLegacyRecord)DocumentInfoBase.MakeCopyOf(this.DocumentInfoLegacyRecord, existingCopies);
			newInstance.UserViewAccessToDocumentInfoCollection = (TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo>)DocumentInfoBase.MakeCopyOf(this.UserViewAccessToDocumentInfoCollection, existingCopies);
			newInstance.Sequence = (MeltaRex.NetTiers.Entities.Sequence)DocumentInfoBase.MakeCopyOf(this.Sequence, existingCopies);
			newInstance.DocumentLock = (MeltaRex.NetTiers.Entities.DocumentLock)DocumentInfoBase.MakeCopyOf(this.DocumentLock, existingCopies);
			newInstance.DocumentGroupNodeDocumentRecordCollection = (TList<MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord>)DocumentInfoBase.MakeCopyOf(this.DocumentGroupNodeDocumentRecordCollection, existingCopies);
			newInstance.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord = (TList<MeltaRex.NetTiers.Entities.DocumentGroupNode>)DocumentInfoBase.MakeCopyOf(this.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord, existingCopies);
			newInstance.DocumentNoteCollection = (TList<MeltaRex.NetTiers.Entities.DocumentNote>)DocumentInfoBase.MakeCopyOf(this.DocumentNoteCollection, existingCopies);
			newInstance.DocumentLogCollection = (TList<MeltaRex.NetTiers.Entities.DocumentLog>)DocumentInfoBase.MakeCopyOf(this.DocumentLogCollection, existingCopies);


            // The state is copied after every setter has run, so the copy ends up in the same
            // state as the source. The setters only move Unchanged to Changed, and a new instance
            // starts as Added.
            newInstance.EntityState = this.EntityState;
            // Events are turned back on only after the state is set, so listeners attached later
            // see a fully built copy.
            newInstance.SuppressEntityEvents = false;

			return newInstance;
        }

        #endregion



        /// <summary>
        ///  Clone method implementation.
        /// </summary>
        /// <returns>copy of entity</returns>
        public object Clone()
        {
			// Clone returns a full DocumentInfo copy, related records included, through Copy.
			return Copy(null);
        }

		
		/// <summary>
		///  Clone method implementation that reuses the copies already made in <paramref name="existingCopies"/>.
		/// </summary>
        public object Clone(IDictionary existingCopies)
        {
			return Copy(existingCopies);
        }
        #endregion

		#region Static Factory methods

		/// <summary>
		/// Method to create a clone of an object. This methid is specifically used in 
		/// the object framework infrastructure and is not intended to be used outside
		/// of that context.
		/// </summary>
		/// <param name="x">the object being cloned</param>
		/// <returns>the clone object</returns>
		public static object MakeCopyOf(object x) {
			// Null passes through as null, so optional related records can be copied without a
			// check by the caller.
			if(x == null)
				return null;
			else if(x is ICloneable)
			{
				// Any value that does not implement ICloneable raises NotSupportedException.
				return (x as ICloneable).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Method to create a clone of an object. This methid is specifically used in 
		/// the object framework infrastructure and is not intended to be used outside
		/// of that context.
		/// </summary>
		/// <param name="x">the object being clone</param>
		/// <param name="existingCopies">Lookup value to ensure recrusive patterns don't cause a stack overflow</param>
		/// <returns>the cloned object</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies) {
			if(x == null)
				return null;
			else if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if(x is ICloneableEx)
			{
				// ICloneableEx is preferred, so the copy dictionary is passed down and shared
				// references are reused. Plain ICloneable copies lose that link.
				return (x as ICloneableEx).Clone(existingCopies);
			}
			else if(x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion Static Factory methods
		
		#region DeepCopy Members
	
		/// <summary>
		/// Deep copy of this object by calling Clone method
		/// </summary>
		/// <remarks>
		///  a call to this method is equivalent to MemberwiseClone(true) (field-by-field copy where each child gets cloned)
		/// </remarks>
		public virtual DocumentInfo DeepCopy()
		{
			// A deep copy is delegated to EntityHelper instead of Copy.
			return EntityHelper.Clone(this as DocumentInfo);
		}
		
		#endregion
		
		#region Data Properties

		/// <summary>
		/// Sets the original data.
		/// </summary>
		/// <remarks>Usually only called by the EntityManager or DataRepository.</remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// The old snapshot is dropped before a fresh one is taken, so IsPropertyChanged and
			// HasDataChanged compare against the values at this call.
			_originalData = null;

			// The clone is taken after base.AcceptChanges has run, so whatever state the base
			// leaves is what becomes the original snapshot.
			_originalData = entityData.Clone() as DocumentInfoEntityData;
		}

		/// <summary>
		/// Cancels the changes made to the object.
		/// </summary>
		public override void CancelChanges()
		{
			(this as IEditableObject).CancelEdit();
			// Any open edit is cancelled first, so its backup cannot later overwrite the restored
			// original values.
			entityData = null;
		
			// if the _originalData is null then all property values are 
			// their default so just clear the current data
			if (_originalData != null)
			{
				// The snapshot is cloned rather than assigned, so later edits never change the
				// original values kept for comparison.
				entityData = _originalData.Clone() as DocumentInfoEntityData;
			}
			else
			{
				// With no snapshot, every field returns to its default, including DocumentId 0 and
				// the state Added.
				entityData = new DocumentInfoEntityData();
			}
		}
		#endregion
		
		#region Changed Property Accessors

		/// <summary>
		/// Determines if a specified property has been changed since initial load.
		/// </summary>
		/// <param name="column">The column to check.</param>
		public bool IsPropertyChanged(DocumentInfoColumn column)
		{
			if (_originalData == null)
				return true;
			switch( column )
			{
				case DocumentInfoColumn.DocumentId:
					return !(this.entityData.DocumentId == _originalData.DocumentId);
				case DocumentInfoColumn.DocumentTitle:
					return this.entityData.DocumentTitle != _originalData.DocumentTitle;
				case DocumentInfoColumn.OriginalFileName:
					return this.entityData.OriginalFileName != _originalData.OriginalFileName;
				case DocumentInfoColumn.OutputFileName:
					return this.entityData.OutputFileName != _originalData.OutputFileName;
				case DocumentInfoColumn.FileExtension:
					return this.entityData.FileExtension != _originalData.FileExtension;
				case DocumentInfoColumn.DocumentSummary:
					return this.entityData.DocumentSummary != _originalData.DocumentSummary;
				case DocumentInfoColumn.DocumentSizeBytes:
					return !(this.entityData.DocumentSizeBytes == _originalData.DocumentSizeBytes);
				case DocumentInfoColumn.DateArchived:
					return this.entityData.DateArchived != _originalData.DateArchived;
				case DocumentInfoColumn.DateLastDownloaded:
					// Nullable.Equals treats two nulls as equal, so a null that stays null is not
					// reported as changed.
					return !Nullable.Equals(this.entityData.DateLastDownloaded, _originalData.DateLastDownloaded);
				case DocumentInfoColumn.UserIdCreator:
					return !(this.entityData.UserIdCreator == _originalData.UserIdCreator);
				case DocumentInfoColumn.UserIdLastDownloaded:
					unchecked {
					return !Nullable.Equals(this.entityData.UserIdLastDownloaded, _originalData.UserIdLastDownloaded);
					}
				case DocumentInfoColumn.DocumentActive:
					return !(this.entityData.DocumentActive == _originalData.DocumentActive);
				case DocumentInfoColumn.DateLastWriteTime:
					return !Nullable.Equals(this.entityData.DateLastWriteTime, _originalData.DateLastWriteTime);
				case DocumentInfoColumn.DisplayFileName:
					return this.entityData.DisplayFileName != _originalData.DisplayFileName;
				// Columns not listed here always report unchanged.
				default:
					return false;
			}
		}
		/// <summary>
		/// Determines if a specified property has been changed since initial load.
		/// </summary>
		/// <remarks>
		/// Can pass in a property name or column name.
		/// </remarks>
		/// <param name="columnName">The property or column name.</param>
		public override bool IsPropertyChanged(string columnName)
		{
			// A property name or a column name is turned into the enum value before the typed
			// check is made.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentInfoColumn>(columnName));
		}
		
		/// <summary>
		/// Return true if any of the properties (excluding TList properties) has been changed.
		/// </summary>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			// Related records and lists are not compared, only the fourteen column values.
			bool retVal = false;
			retVal = retVal || !(this.entityData.DocumentId == _originalData.DocumentId);
			retVal = retVal || this.entityData.DocumentTitle != _originalData.DocumentTitle;
			retVal = retVal || this.entityData.OriginalFileName != _originalData.OriginalFileName;
			retVal = retVal || this.entityData.OutputFileName != _originalData.OutputFileName;
			retVal = retVal || this.entityData.FileExtension != _originalData.FileExtension;
			retVal = retVal || this.entityData.DocumentSummary != _originalData.DocumentSummary;
			retVal = retVal || !(this.entityData.DocumentSizeBytes == _originalData.DocumentSizeBytes);
			retVal = retVal || this.entityData.DateArchived != _originalData.DateArchived;
			retVal = retVal || !Nullable.Equals(this.entityData.DateLastDownloaded, _originalData.DateLastDownloaded);
			retVal = retVal || !(this.entityData.UserIdCreator == _originalData.UserIdCreator);
			unchecked {retVal = retVal || !Nullable.Equals(this.entityData.UserIdLastDownloaded, _originalData.UserIdLastDownloaded);}
			retVal = retVal || !(this.entityData.DocumentActive == _originalData.DocumentActive);
			retVal = retVal || !Nullable.Equals(this.entityData.DateLastWriteTime, _originalData.DateLastWriteTime);
			retVal = retVal || this.entityData.DisplayFileName != _originalData.DisplayFileName;
			
			return retVal;
		}
		
		#endregion
		
		#region Source Methods

		
		/// <summary>
		/// Returns the original data for the entity.
		/// </summary>
		/// <remarks>Will create a new <see cref="DocumentInfo"/> object with the original data then return it.</remarks>
		public DocumentInfo GetOriginalEntity()
		{
			if( _originalData != null )
			{
				// The copy is built from the original values without DocumentId, so it has
				// DocumentId 0 and the state Added, not the stored key.
				return DocumentInfoBase.CreateDocumentInfo(this._originalData.DocumentTitle, this._originalData.OriginalFileName, this._originalData.OutputFileName, this._originalData.FileExtension, this._originalData.DocumentSummary, this._originalData.DocumentSizeBytes, this._originalData.DateArchived, this._originalData.DateLastDownloaded, this._originalData.UserIdCreator, this._originalData.UserIdLastDownloaded, this._originalData.DocumentActive, this._originalData.DateLastWriteTime, this._originalData.DisplayFileName);
			}
			else
			{
				// With no snapshot, the current values are returned as a copy, related records
				// included.
				return (DocumentInfo)this.Clone();
			}
		}
		#endregion

	    #region Comparision Methods

		/// <summary>
		///   
		///   Override to provide property by property Equals comparison
		/// 
		/// </summary>
		public override bool Equals(object Object1)
		{
			// A value that is not a DocumentInfoBase becomes null and compares unequal, unless
			// this side is also null.
			return ValueEquals(this, Object1 as DocumentInfoBase);
		}


		//override GetHashCode with field-by-field implementation
		//which utilizes the override Equals method
		public override int GetHashCode()
		{
			// Fields are combined by XOR. For the nullable columns, a missing value hashes as the
			// empty string, which matches how ValueEquals treats two nulls as equal.
			int hash = 0;
			hash ^= this.DocumentId.GetHashCode();
			hash ^= this.DocumentTitle.GetHashCode();
			hash ^= this.OriginalFileName.GetHashCode();
			hash ^= this.OutputFileName.GetHashCode();
			hash ^= this.FileExtension.GetHashCode();
			hash ^= (this.DocumentSummary == null ? string.Empty : this.DocumentSummary.ToString()).GetHashCode();
			hash ^= this.DocumentSizeBytes.GetHashCode();
			hash ^= this.DateArchived.GetHashCode();
			// A set date hashes by its string form, so two equal dates give equal hashes.
			hash ^= (!this.DateLastDownloaded.HasValue ? string.Empty : this.DateLastDownloaded.ToString()).GetHashCode();
			hash ^= this.UserIdCreator.GetHashCode();
			hash ^= (!this.UserIdLastDownloaded.HasValue ? string.Empty : this.UserIdLastDownloaded.ToString()).GetHashCode();
			hash ^= this.DocumentActive.GetHashCode();
			hash ^= (!this.DateLastWriteTime.HasValue ? string.Empty : this.DateLastWriteTime.ToString()).GetHashCode();
			hash ^= (this.DisplayFileName == null ? string.Empty : this.DisplayFileName.ToString()).GetHashCode();

			return hash;
		}


		/// <summary>
		/// Compares this instance to a typed instance of DocumentInfoBase 
		/// </summary>
        /// <param name="toObject">DocumentInfoBase instance to compare this instance to</param>
        /// <returns>true/false</returns>
		public virtual bool Equals(DocumentInfoBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}


		/// <summary>
		///   
		///   Override to provide property by property Equals comparison
		/// 
		/// </summary>
		public static bool ValueEquals(DocumentInfoBase Object1, DocumentInfoBase Object2)
		{
			// Two null entities are equal, and one null entity against a real one is not.
			if (Object1 == null && Object2 == null) // both are nulls, they are equal
			   return true;
			else if (Object1 == null ^ Object2 == null) // one of them is null, they are not equal
			   return false;

			// Every column is checked even after a difference is found. Only the column values
			// count, not the related records or the entity state.
			bool retValue = true;

			if (!(Object1.DocumentId == Object2.DocumentId)) retValue = false;

			if (Object1.DocumentTitle != Object2.DocumentTitle) retValue = false;

			if (Object1.OriginalFileName != Object2.OriginalFileName) retValue = false;

			if (Object1.OutputFileName != Object2.OutputFileName) retValue = false;

			if (Object1.FileExtension != Object2.FileExtension) retValue = false;

			// Nullable strings are equal when both are null, or when both are set and hold the
			// same text.
			if ((Object1.DocumentSummary != null) && (Object2.DocumentSummary != null))
			{
				if (Object1.DocumentSummary != Object2.DocumentSummary) retValue = false;
			}
			else if ((Object1.DocumentSummary == null) ^ (Object2.DocumentSummary == null))
			{
				retValue = false;
			}

			if (!(Object1.DocumentSizeBytes == Object2.DocumentSizeBytes)) retValue = false;

			if (Object1.DateArchived != Object2.DateArchived) retValue = false;

			if ((Object1.DateLastDownloaded != null) && (Object2.DateLastDownloaded != null))
			{
				if (Object1.DateLastDownloaded.Value != Object2.DateLastDownloaded.Value) retValue = false;
			}
			else if ((Object1.DateLastDownloaded == null) ^ (Object2.DateLastDownloaded == null))
			{
				retValue = false;
			}

			if (!(Object1.UserIdCreator == Object2.UserIdCreator)) retValue = false;

			if ((Object1.UserIdLastDownloaded != null) && (Object2.UserIdLastDownloaded != null))
			{
				if (Object1.UserIdLastDownloaded.Value != Object2.UserIdLastDownloaded.Value) retValue = false;
			}
			else if ((Object1.UserIdLastDownloaded == null) ^ (Object2.UserIdLastDownloaded == null))
			{
				retValue = false;
			}

			if (!(Object1.DocumentActive == Object2.DocumentActive)) retValue = false;

			if ((Object1.DateLastWriteTime != null) && (Object2.DateLastWriteTime != null))
			{
				if (Object1.DateLastWriteTime.Value != Object2.DateLastWriteTime.Value) retValue = false;
			}
			else if ((Object1.DateLastWriteTime == null) ^ (Object2.DateLastWriteTime == null))
			{
				retValue = false;
			}

			if ((Object1.DisplayFileName != null) && (Object2.DisplayFileName != null))
			{
				if (Object1.DisplayFileName != Object2.DisplayFileName) retValue = false;
			}
			else if ((Object1.DisplayFileName == null) ^ (Object2.DisplayFileName == null))
			{
				retValue = false;
			}

			return retValue;
		}

		#endregion

		#region System.ComponentModel.ISite

		/// <summary>
		/// The site is not serialized, so a deserialized entity has no site.
		/// </summary>
		[NonSerialized()]
		private ISite _site = null;
		/// <summary>
		/// Gets or sets the <see cref="T:System.ComponentModel.ISite"></see> associated with the <see cref="T:System.ComponentModel.IComponent-derived class"></see>.
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.ComponentModel.ISite"></see> object associated with the component; or null, if the component does not have a site.
		/// </returns>
		[XmlIgnoreAttribute(), SoapIgnoreAttribute(), Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		
		#region System.IDisposable

		/// <summary>
		/// Occurs when the entity is disposed.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose() 
		{ 
			// The parent link is cleared before the Disposed event, so handlers see the entity
			// already detached.
			this.parentCollection = null;
			
			Dispose(true);
            // The class has no finalizer here; this call still follows the standard dispose
            // pattern for derived classes.
            System.GC.SuppressFinalize(this);
        } 
		
		/// <summary>
		/// Performs the work of disposing.
		/// </summary>
        protected virtual void Dispose(bool disposing)
        {
			if (disposing)
			{
				// Let anyone listening know we're outta here
				if (this.Disposed != null)
					Disposed(this, EventArgs.Empty);
			}
        }

        #endregion
        #region Entity Management Code

		#region EntityId
		/// <summary>
		/// Gets or sets the EntityId.
		/// </summary>
		[XmlIgnoreAttribute]
		public virtual DocumentInfoKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created on first read and bound to this entity, so the DocumentId
					// setter can always update it.
					_entityId = new DocumentInfoKey(this);
				}
				
				return _entityId;
			}
			set
			{
				// make sure the key has this in its Entity property
				if (value != null)
				{
					// The key must point back to this entity, so a key taken from elsewhere is
					// rebound here before it is stored.
					value.Entity = this;
				}
			
				_entityId = value;
			}
		}
		#endregion
		
		#region EntityState
		/// <summary>
		/// EntityState is how EntityManagementCode keeps track of what has been modified
		/// so that the changes could be updated at the end of the session 
		/// </summary>	
		[Browsable(false)]
		[XmlIgnoreAttribute()]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		#region EntityTrackingKey 
		
		/// <summary>
		/// Used to get the key for tracking this instance of entity type in EntityLocator.
		/// </summary>
		[XmlIgnoreAttribute]
		public override string EntityTrackingKey
		{ 
			get
			{
				if(entityTrackingKey == null)	
					entityTrackingKey = new StringBuilder("DocumentInfo").Append("|").Append(this.DocumentId.ToString()).ToString();
					
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the key never reverts to null. It is then not
				// rebuilt from the current DocumentId on the next read.
				if(value != null)
				    entityTrackingKey = value;	
			}
		}
		#endregion
		
		#region Relationship Methods

		/// <summary>
		/// Gets the parent collection of <c>TList{DocumentInfo}</c> where this DocumentInfo instance exists in. 
		/// Useful when dealing with change tracking.
		/// </summary>
		[BrowsableAttribute(false), XmlIgnoreAttribute()]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// A value that is not a TList of DocumentInfo is stored as null.
			set { parentCollection = value as TList<DocumentInfo>; }
		}

		
        #endregion

    	#region Misc Methods

		/// <summary>
		/// Returns a string listing the properties of the current instance. 
		/// Mainly used for Debugging.
		/// </summary>
		public override string ToString()
		{	
			// Index 14 is the newline, 15 the runtime type name, and 16 the error line, which is
			// empty when Error is empty.
			return
				string.Format(CultureInfo.InvariantCulture, "{15}{14}- DocumentId: {0}{14}- DocumentTitle: {1}{14}- OriginalFileName: {2}{14}- OutputFileName: {3}{14}- FileExtension: {4}{14}- DocumentSummary: {5}{14}- DocumentSizeBytes: {6}{14}- DateArchived: {7}{14}- DateLastDownloaded: {8}{14}- UserIdCreator: {9}{14}- UserIdLastDownloaded: {10}{14}- DocumentActive: {11}{14}- DateLastWriteTime: {12}{14}- DisplayFileName: {13}{14}{16}", 					// 0
					this.DocumentId,DocumentTitle,OriginalFileName,OutputFileName,FileExtension,(this.DocumentSummary == null ? string.Empty : this.DocumentSummary.ToString()),DocumentSizeBytes,DateArchived,(!this.DateLastDownloaded.HasValue ? string.Empty : this.DateLastDownloaded.ToString()),UserIdCreator,(!this.UserIdLastDownloaded.HasValue ? string.Empty : this.UserIdLastDownloaded.ToString()),DocumentActive,(!this.DateLastWriteTime.HasValue ? string.Empty : this.DateLastWriteTime.ToString()),(this.DisplayFileName == null ? string.Empty : this.DisplayFileName.ToString()), System.Environment.NewLine, this.GetType(),(Error.Length == 0 ? string.Empty : 
				string.Format("- Error: {0}\n", this.Error))
					);// 16
		}
		
		#endregion
        #endregion

		#region IEditableObject Code
				
		#region BeginEdit
		/// <summary>
		/// This is true between BeginEdit and EndEdit or CancelEdit. While it is set, changes are
		/// not reported to the parent list.
		/// </summary>
		bool inTxn = false;
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// toggle transaction
			if (inTxn == false)
			{
				// Only the first BeginEdit takes a backup. Nested calls keep the earliest backup,
				// so one CancelEdit rolls back to the state before the first call.
				this.backupData = this.entityData.Clone() as DocumentInfoEntityData;
				inTxn = true;
			}
		}
		#endregion
		
		#region CancelEdit
		
		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			
			// cancel transaction
			if (inTxn == true)
			{
				// Restoring the backup restores the entity state too, because the state is kept
				// inside the data object.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// handle add new on MakeEntity (from DataRepository)
				if(this.bindingIsNew)
				{
					// A row that data binding added and then cancelled is taken back out of its
					// parent list.
					if(this.parentCollection != null)
						this.parentCollection.Remove((DocumentInfo)this);
				}
			}
		}
		#endregion
		
		#region EndEdit
		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			// end transaction
			if (inTxn == true)
			{
				this.backupData = null;
				
				// A dirty edit marks a binding-added row as Added, and an Unchanged row as
				// Changed. Added or Deleted rows keep their state.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if(this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				// The new-row flag is cleared even when nothing changed, so a later CancelEdit
				// will not remove a committed row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region OnEntityChanged
		
		/// <summary>
		/// update change tracking
		/// </summary>
		private void OnEntityChanged()
		{
			if( SuppressEntityEvents )
			{
				return;
			}
			
			//this property suppress the change tracking enforced inside TList
			if(!inTxn)
			{
				// The parent list is not told about changes while an edit transaction is open. The
				// TList then does not apply its change tracking mid-edit.
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as DocumentInfo);
				}
			}
		}
		#endregion
        #endregion
        
        #region Serialization Code

				#region CancelAddNew

		/// <summary>
		/// Occurs when [cancel add new].
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="E:CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				// The handler is read into a local first, so a listener removed on another thread
				// between the check and the call cannot cause a null call.
				CancelAddNewEventHandler temp = CancelAddNew;
				if (temp != null)
				{
					temp(this, System.EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// Represents the method that will handle the <see cref="E:CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

        #endregion
        
        #endregion
	}//End of Class
} // End of namespace
