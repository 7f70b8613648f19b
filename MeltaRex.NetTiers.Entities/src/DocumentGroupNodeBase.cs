using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentGroupNode"/> implementation.
	/// It exposes properties for each columns of the <c>'Document_Group_Node'</c> table.
	/// </summary>
	/// <remarks>
	/// 	You should never use this class directly but use <see cref="DocumentGroupNode"/> in your code.
	///		Inherits from <see cref="EntityBase"/>, Implements <see cref="System.IComparable"/>
	///		
	///		The <c>TreeIdSource</c> property is the one-to-one association to the <see cref="DocumentGroupTree"/> Entity that this entity has a relation with, using the <c>'FK__Document___Tree___51851410'</c> foreign key.<br/>
	///		
	///		The <c>UserIdCreatorSource</c> property is the one-to-one association to the <see cref="UserInfo"/> Entity that this entity has a relation with, using the <c>'FK__Document___User___52793849'</c> foreign key.<br/>
	///		
	///		The <c>DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord</c> property is the many-to-many association to the <see cref="DocumentInfo"/> Collection that this entity has a relation with, using the <c>'DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord'</c> many-to-many association.<br/>
	///		
	///		The <c>_documentGroupNodeDocumentRecordNodeId</c> property is the one-to-many association to the <see cref="DocumentGroupNodeDocumentRecord"/> Collection that this entity has a relation with, using the <c>'FK__Document___Node___5535A963'</c> foreign key.<br/>
	///		
	///		The <c>_documentGroupNodeUserGroupRecordNodeId</c> property is the one-to-one association to the <see cref="DocumentGroupNodeUserGroupRecord"/> Entity that this entity has a relation with, using the <c>'FK__Document___Node___4AB81AF0'</c> foreign key.<br/>
	///		
	///		The <c>_documentGroupNodeIconNodeId</c> property is the one-to-one association to the <see cref="DocumentGroupNodeIcon"/> Entity that this entity has a relation with, using the <c>'FK__Document___Node___571DF1D5'</c> foreign key.<br/>
	///		
	/// </remarks>
	/// <seealso cref="DocumentGroupNode"/>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class DocumentGroupNodeBase : EntityBase, IDocumentGroupNode, IEntityId<DocumentGroupNodeKey>
	{
		#region Variable Declarations

		/// <summary>
		/// The data structure representing the specific state of this object.
		/// </summary>
		private DocumentGroupNodeEntityData entityData;
		
		/// <summary>
		/// The data structure representing the temporary copy state of this object.
		/// </summary>
		/// <remarks>
		/// This is used to support transacted editing for binding purposes in BindingList
		/// </remarks>
		private DocumentGroupNodeEntityData backupData = null;
		
		/// <summary>
		/// transaction flag (true within BeginEdit() and EndEdit() calls)
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// the Site for this Entity
		/// </summary>
		/// <remarks>
		/// used to support the Property Grid at design time
		/// </remarks>
		private ISite _site = null;

		/// <summary>
		/// The  original copy of entityData.
		/// </summary>
		private DocumentGroupNodeEntityData _originalData;


		/// <summary>
		/// The Entity Tracking Key
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// The parent collection. Entity should be added/removed from this collection in Add() and Delete() respectively.
		/// </summary>
		[NonSerialized()]
		private TList<DocumentGroupNode> parentCollection; 
		#endregion
		
		#region Family Variable Declarations
		DocumentGroupNodeKey _entityId;
		#endregion Family Variable Declarations

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupNodeBase"/> class.
		/// </summary>
		public DocumentGroupNodeBase()
		{
			this.entityData = new DocumentGroupNodeEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupNodeBase"/> class.
		/// </summary>
		/// <param name="_nodeSystemName"></param>
		/// <param name="_nodeDisplayName"></param>
		/// <param name="_treeId"></param>
		/// <param name="_parentNodeId"></param>
		/// <param name="_nodeLevel"></param>
		/// <param name="_nodeOrder"></param>
		/// <param name="_userIdCreator"></param>
		/// <param name="_nodeActive"></param>
		/// <param name="_nodeStatic"></param>
		public DocumentGroupNodeBase(System.String _nodeSystemName, System.String _nodeDisplayName, System.Byte _treeId, System.Int32? _parentNodeId, System.Int32 _nodeLevel, System.Int32 _nodeOrder, System.Int16 _userIdCreator, System.Boolean _nodeActive, System.Boolean _nodeStatic)
		{
			this.entityData = new DocumentGroupNodeEntityData();
			this.backupData = null;
			this.NodeSystemName = _nodeSystemName;
			this.NodeDisplayName = _nodeDisplayName;
			this.TreeId = _treeId;
			this.ParentNodeId = _parentNodeId;
			this.NodeLevel = _nodeLevel;
			this.NodeOrder = _nodeOrder;
			this.UserIdCreator = _userIdCreator;
			this.NodeActive = _nodeActive;
			this.NodeStatic = _nodeStatic;
		}		 
		
		/// <summary>
		/// Create new instance of DocumentGroupNode
		/// </summary>
		/// <param name="_nodeSystemName"></param>
		/// <param name="_nodeDisplayName"></param>
		/// <param name="_treeId"></param>
		/// <param name="_parentNodeId"></param>
		/// <param name="_nodeLevel"></param>
		/// <param name="_nodeOrder"></param>
		/// <param name="_userIdCreator"></param>
		/// <param name="_nodeActive"></param>
		/// <param name="_nodeStatic"></param>
		public static DocumentGroupNode CreateDocumentGroupNode(System.String _nodeSystemName, System.String _nodeDisplayName, System.Byte _treeId, System.Int32? _parentNodeId, System.Int32 _nodeLevel, System.Int32 _nodeOrder, System.Int16 _userIdCreator, System.Boolean _nodeActive, System.Boolean _nodeStatic)
		{
			var newInstance = new DocumentGroupNode();
			newInstance.NodeSystemName = _nodeSystemName;
			newInstance.NodeDisplayName = _nodeDisplayName;
			newInstance.TreeId = _treeId;
			newInstance.ParentNodeId = _parentNodeId;
			newInstance.NodeLevel = _nodeLevel;
			newInstance.NodeOrder = _nodeOrder;
			newInstance.UserIdCreator = _userIdCreator;
			newInstance.NodeActive = _nodeActive;
			newInstance.NodeStatic = _nodeStatic;			
			return newInstance;
		}		

		#endregion
		
		#region Properties
        /// <summary>
        ///		Gets or sets the value for NodeId property in
        ///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Node_ID'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.Int"/>
		///		and is not nullable. (<c>NodeId</c> is a <c>PrimaryKeyColumn</c>.)
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="NodeId is required")]
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		public virtual System.Int32 NodeId
		{
			get
			{
				return this.entityData.NodeId;
			}
			
			set
			{
				// Setting a value equal to the current one returns here, before any event fires or
				// EntityState changes. A no-op assignment therefore never marks the entity as
				// Changed.
				if(this.entityData.NodeId == value)
				{
					return;
				}
				
				// Changing fires before the field is written and Changed fires after, so Changing
				// handlers still see the old value in entityData. Each setter passes its own
				// column to these calls.
				this.OnPropertyChanging("NodeId");
				this.OnColumnChanging(DocumentGroupNodeColumn.NodeId, this.entityData.NodeId);
				this.entityData.NodeId = value;
				// Keeps the cached key object in step with the primary key. Reading EntityId
				// creates the key on first use, so the first change of NodeId can also build the
				// key.
				EntityId.NodeId = value;
				// Only Unchanged moves to Changed. Added and any other state are kept, so a new
				// entity still inserts after its fields are edited.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.NodeId, this.entityData.NodeId);
				this.OnPropertyChanged("NodeId");
			}
		}
		/// <summary>
		///		Gets or sets the value for NodeSystemName property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Node_System_Name'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.VarChar"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="NodeSystemName is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 255)]
		[DescriptionAttribute("")]
		public virtual System.String NodeSystemName
		{
			get
			{
				return this.entityData.NodeSystemName;
			}
			
			set
			{
				if(this.entityData.NodeSystemName == value)
				{
					return;
				}
				
				this.OnPropertyChanging("NodeSystemName");
				this.OnColumnChanging(DocumentGroupNodeColumn.NodeSystemName, this.entityData.NodeSystemName);
				this.entityData.NodeSystemName = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.NodeSystemName, this.entityData.NodeSystemName);
				this.OnPropertyChanged("NodeSystemName");
			}
		}
		/// <summary>
		///		Gets or sets the value for NodeDisplayName property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Node_Display_Name'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.VarChar"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="NodeDisplayName is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 255)]
		[DescriptionAttribute("")]
		public virtual System.String NodeDisplayName
		{
			get
			{
				return this.entityData.NodeDisplayName;
			}
			
			set
			{
				if(this.entityData.NodeDisplayName == value)
				{
					return;
				}
				
				this.OnPropertyChanging("NodeDisplayName");
				this.OnColumnChanging(DocumentGroupNodeColumn.NodeDisplayName, this.entityData.NodeDisplayName);
				this.entityData.NodeDisplayName = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.NodeDisplayName, this.entityData.NodeDisplayName);
				this.OnPropertyChanged("NodeDisplayName");
			}
		}
		/// <summary>
		///		Gets or sets the value for TreeId property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Tree_ID'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.TinyInt"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="TreeId is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual System.Byte TreeId
		{
			get
			{
				return this.entityData.TreeId;
			}
			
			set
			{
				if(this.entityData.TreeId == value)
				{
					return;
				}
				
				this.OnPropertyChanging("TreeId");
				this.OnColumnChanging(DocumentGroupNodeColumn.TreeId, this.entityData.TreeId);
				this.entityData.TreeId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.TreeId, this.entityData.TreeId);
				this.OnPropertyChanged("TreeId");
			}
		}
		/// <summary>
		///		Gets or sets the value for ParentNodeId property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Parent_Node_ID'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.Int"/>
		///		and is nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		public virtual System.Int32? ParentNodeId
		{
			get
			{
				return this.entityData.ParentNodeId;
			}
			
			set
			{
				if(this.entityData.ParentNodeId == value)
				{
					return;
				}
				
				this.OnPropertyChanging("ParentNodeId");
				this.OnColumnChanging(DocumentGroupNodeColumn.ParentNodeId, this.entityData.ParentNodeId);
				this.entityData.ParentNodeId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.ParentNodeId, this.entityData.ParentNodeId);
				this.OnPropertyChanged("ParentNodeId");
			}
		}
		/// <summary>
		///		Gets or sets the value for NodeLevel property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Node_Level'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.Int"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="NodeLevel is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual System.Int32 NodeLevel
		{
			get
			{
				return this.entityData.NodeLevel;
			}
			
			set
			{
				if(this.entityData.NodeLevel == value)
				{
					return;
				}
				
				this.OnPropertyChanging("NodeLevel");
				this.OnColumnChanging(DocumentGroupNodeColumn.NodeLevel, this.entityData.NodeLevel);
				this.entityData.NodeLevel = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.NodeLevel, this.entityData.NodeLevel);
				this.OnPropertyChanged("NodeLevel");
			}
		}
		/// <summary>
		///		Gets or sets the value for NodeOrder property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Node_Order'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.Int"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="NodeOrder is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual System.Int32 NodeOrder
		{
			get
			{
				return this.entityData.NodeOrder;
			}
			
			set
			{
				if(this.entityData.NodeOrder == value)
				{
					return;
				}
				
				this.OnPropertyChanging("NodeOrder");
				this.OnColumnChanging(DocumentGroupNodeColumn.NodeOrder, this.entityData.NodeOrder);
				this.entityData.NodeOrder = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.NodeOrder, this.entityData.NodeOrder);
				this.OnPropertyChanged("NodeOrder");
			}
		}
		/// <summary>
		///		Gets or sets the value for UserIdCreator property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'User_ID_Creator'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.SmallInt"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="UserIdCreator is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual System.Int16 UserIdCreator
		{
			get
			{
				return this.entityData.UserIdCreator;
			}
			
			set
			{
				if(this.entityData.UserIdCreator == value)
				{
					return;
				}
				
				this.OnPropertyChanging("UserIdCreator");
				this.OnColumnChanging(DocumentGroupNodeColumn.UserIdCreator, this.entityData.UserIdCreator);
				this.entityData.UserIdCreator = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.UserIdCreator, this.entityData.UserIdCreator);
				this.OnPropertyChanged("UserIdCreator");
			}
		}
		/// <summary>
		///		Gets or sets the value for NodeActive property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Node_Active'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.Bit"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="NodeActive is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual System.Boolean NodeActive
		{
			get
			{
				return this.entityData.NodeActive;
			}
			
			set
			{
				if(this.entityData.NodeActive == value)
				{
					return;
				}
				
				this.OnPropertyChanging("NodeActive");
				this.OnColumnChanging(DocumentGroupNodeColumn.NodeActive, this.entityData.NodeActive);
				this.entityData.NodeActive = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.NodeActive, this.entityData.NodeActive);
				this.OnPropertyChanged("NodeActive");
			}
		}
		/// <summary>
		///		Gets or sets the value for NodeStatic property in
		///		the Document_Group_Node table.
		/// </summary>
        /// <value>This property is the mapper to the <c>'Node_Static'</c> column in the Document_Group_Node table.</value>
		/// <remarks>
		///		<para>	
		///		Property value type reflects the field type in the database <see cref="SqlDbType.Bit"/>
		///		and is not nullable.
		///		</para>
		///		Here is a more complete list of other SqlDbType Enumerated Type :
		///		<div>[C#]</div>
		///		<code>
		///			<![CDATA[
		///			Exact numerics 
		///			
		///			* SqlDbType.Bit 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.SmallInt 
		///			* SqlDbType.Int 
		///			* SqlDbType.BigInt 
		///			* SqlDbType.Decimal 
		///			* SqlDbType.Money 
		///			* SqlDbType.Float 
		///			
		///			Date and time 
		///			
		///			* SqlDbType.DateTime 
		///			* SqlDbType.SmallDateTime 
		///			
		///			Unicode character strings 
		///			
		///			* SqlDbType.NChar 
		///			* SqlDbType.NText
		///			* SqlDbType.NVarChar
		///			
		///			Binary strings 
		///			
		///			* SqlDbType.Binary 
		///			* SqlDbType.Image 
		///			* SqlDbType.VarBinary 
		///			* SqlDbType.Timestamp 
		///			
		///			Other data types 
		///			
		///			* SqlDbType.Char 
		///			* SqlDbType.Text 
		///			* SqlDbType.VarChar 
		///			* SqlDbType.Xml 
		///			
		///			* SqlDbType.SmallMoney 
		///			* SqlDbType.Real 
		///			* SqlDbType.Date 
		///			* SqlDbType.Time 
		///			* SqlDbType.DateTime2 
		///			* SqlDbType.DateTimeOffset 
		///			* SqlDbType.TinyInt 
		///			* SqlDbType.Udt 
		///			
		///			* SqlDbType.Structured 
		///			* SqlDbType.UniqueIdentifier 
		///			* SqlDbType.Variant 
		///			]]>
		///		</code>
		///	</remarks>
		[Required(ErrorMessage="NodeStatic is required")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		public virtual System.Boolean NodeStatic
		{
			get
			{
				return this.entityData.NodeStatic;
			}
			
			set
			{
				if(this.entityData.NodeStatic == value)
				{
					return;
				}
				
				this.OnPropertyChanging("NodeStatic");
				this.OnColumnChanging(DocumentGroupNodeColumn.NodeStatic, this.entityData.NodeStatic);
				this.entityData.NodeStatic = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentGroupNodeColumn.NodeStatic, this.entityData.NodeStatic);
				this.OnPropertyChanged("NodeStatic");
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="DocumentGroupTree"/> entity that the current entity (<c>DocumentGroupNode</c>)
		/// has a many-to-one relationship with, via the Foreign Key <c>FK__Document___Tree___51851410</c>.
		/// </summary>
        /// <value><see cref="DocumentGroupTree"/> holding the related entity.</value>
        /// <remarks>
        /// 	This property provides direct access between two directly associated entities
        ///		when all the required FK and PK columns of the two entities are filtered in the WHERE clause (<c>1:1</c> or <c>m:1</c>).
		///  </remarks>
		[XmlIgnore, Browsable(false), Bindable(true)]
		public virtual DocumentGroupTree TreeIdSource
		{
			// Assigning a navigation reference raises no events and does not change EntityState.
			// The TreeId column is not updated to match.
			get{ return entityData.TreeIdSource; }
			set{ entityData.TreeIdSource = value;}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="UserInfo"/> entity that the current entity (<c>DocumentGroupNode</c>)
		/// has a many-to-one relationship with, via the Foreign Key <c>FK__Document___User___52793849</c>.
		/// </summary>
        /// <value><see cref="UserInfo"/> holding the related entity.</value>
        /// <remarks>
        /// 	This property provides direct access between two directly associated entities
        ///		when all the required FK and PK columns of the two entities are filtered in the WHERE clause (<c>1:1</c> or <c>m:1</c>).
		///  </remarks>
		[XmlIgnore, Browsable(false), Bindable(true)]
		public virtual UserInfo UserIdCreatorSource
		{
			// As with TreeIdSource, this setter does not touch UserIdCreator or the entity state.
			get{ return entityData.UserIdCreatorSource; }
			set{ entityData.UserIdCreatorSource = value;}
		}
		/// <summary>
		/// Represents the collection of DocumentInfo objects for the DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord relationship.
        ///	</summary>
        /// <value><see cref="TList&lt;DocumentInfo&gt;"/> holding the collection of the related entities.</value>
        /// <remarks>
        /// 	This property provides direct associations between objects using the <c>many-to-many</c> Design Pattern (M:N).
        /// 	<para>These are the columns involved in the relation:
        /// 	  <list type="bullet">
        /// 	    <item>
        /// 	      <description>Document_Group_Node: Node_ID (Primary Key)</description>
        /// 	    </item>
        /// 	    <item>
        /// 	      <description>Document_GroupNodeDocumentRecord: Node_ID (Primary Key)</description>
        /// 	    </item>
        /// 	    <item>
        /// 	      <description>Document_Group_Node: Document_ID (Primary Key)</description>
        /// 	    </item>
        /// 	    <item>
        /// 	      <description>Document_GroupNodeDocumentRecord: Document_ID (Primary Key)</description>
        /// 	    </item>
        /// 	  </list>
		///		</para>
		///  </remarks>
		[Bindable(true)]
		public virtual TList<DocumentInfo> DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord
		{
			// This and the other relation setters replace the object in entityData directly. They
			// raise no events and do not change EntityState.
			get{ return this.entityData.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord; }
			set{ this.entityData.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord = value;}
		}
		
		/// <summary>
		/// Represents the collection of DocumentGroupNodeDocumentRecord objects for the DocumentGroupNodeDocumentRecord_DocumentGroupNode relationship.
        ///	</summary>
        /// <value><see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> holding the collection of the related entities.</value>
        /// <remarks>
        /// 	This property provides direct associations between objects using the <c>one-to-many</c> Design Pattern (1:M).
        /// 	<para>These are the columns involved in the relation:
        /// 	  <list type="bullet">
        /// 	    <item>
        /// 	      <description>Document_Group_Node: Node_ID (Primary Key)</description>
        /// 	    </item>
        /// 	    <item>
        /// 	      <description>Document_GroupNodeDocumentRecord: Node_ID (Foreign Key)</description>
        /// 	    </item>
        /// 	  </list>
		///		</para>
		///  </remarks>
		[Bindable(true)]
		public virtual TList<DocumentGroupNodeDocumentRecord> DocumentGroupNodeDocumentRecordCollection
		{
			get{ return this.entityData.DocumentGroupNodeDocumentRecordCollection; }
			set{ this.entityData.DocumentGroupNodeDocumentRecordCollection = value;}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="DocumentGroupNodeUserGroupRecord"/> entity that the current entity (<c>DocumentGroupNode</c>)
		/// has a one-to-one relationship with, via the Foreign Key <c>FK__Document___Node___4AB81AF0</c>.
		/// </summary>
        /// <value><see cref="DocumentGroupNodeUserGroupRecord"/> holding the related entity.</value>
        /// <remarks>
        /// 	This property provides direct access to the associated object.
        ///		<para>These are the columns that define the relationship:
        ///		<list type="bullet">
        ///		<item><description>Document_Group_Node: Node_ID (Primary Key)</description></item>
        ///		<item><description>Document_GroupNodeUserGroupRecord: Node_ID (Primary Key)</description></item>
        ///		</list>
        ///		</para>
        ///  </remarks>
		[Bindable(true)]
		public virtual DocumentGroupNodeUserGroupRecord DocumentGroupNodeUserGroupRecord
		{
			get{ return entityData.DocumentGroupNodeUserGroupRecord; }
			set
			{
				entityData.DocumentGroupNodeUserGroupRecord = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="DocumentGroupNodeIcon"/> entity that the current entity (<c>DocumentGroupNode</c>)
		/// has a one-to-one relationship with, via the Foreign Key <c>FK__Document___Node___571DF1D5</c>.
		/// </summary>
        /// <value><see cref="DocumentGroupNodeIcon"/> holding the related entity.</value>
        /// <remarks>
        /// 	This property provides direct access to the associated object.
        ///		<para>These are the columns that define the relationship:
        ///		<list type="bullet">
        ///		<item><description>Document_Group_Node: Node_ID (Primary Key)</description></item>
        ///		<item><description>Document_GroupNodeIcon: Node_ID (Primary Key)</description></item>
        ///		</list>
        ///		</para>
        ///  </remarks>
		[Bindable(true)]
		public virtual DocumentGroupNodeIcon DocumentGroupNodeIcon
		{
			get{ return entityData.DocumentGroupNodeIcon; }
			set
			{
				entityData.DocumentGroupNodeIcon = value;
			}
		}		 
		#endregion

		#region Validation

		/// <summary>
		/// Add some <see cref="ValidationRuleHandler"/> to ValidationRules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// These rules mirror the 255-character limit declared on the two name columns. A null
			// name fails NotNull.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("NodeSystemName", "Node System Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("NodeSystemName", "Node System Name", 255));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("NodeDisplayName", "Node Display Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("NodeDisplayName", "Node Display Name", 255));
		}
		#endregion

		#region Misc		

		#region Extended Properties
		/// <summary>
		/// Gets the name of the source table.
		/// </summary>
		[Browsable(false), XmlIgnore] 
		public override string TableName 
		{
			get { return "Document_Group_Node"; }
		}
		
		/// <summary>
		/// Gets the column names and styles mapping in the source table.
		/// </summary>
		[Browsable(false), XmlIgnore] 
		public override string[] TableColumns 
		{
			get 
			{ 
				// A new array is built on each read, so a caller changing it does not affect later
				// reads.
				return new string[]
				{
					"Node_ID",
					"Node_System_Name",
					"Node_Display_Name",
					"Tree_ID",
					"Parent_Node_ID",
					"Node_Level",
					"Node_Order",
					"User_ID_Creator",
					"Node_Active",
					"Node_Static"
				};
			}
		}

		#endregion Extended Properties
		
		#region SourceEntity Event
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when Cancelling AddNew.
		/// </summary>
		[field:NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;
		
        /// <summary>
        /// Calls the Code (instead of overrideable OnCancelAddNew) in case of derived classes
        /// </summary>
		public void OnCancelAddNew()
		{
			// Suppressed events also silence CancelAddNew. The handler is copied to a local first
			// so an unsubscribe between the check and the call cannot leave it null.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion

		#region IEditableObject members and related
		
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// A backup is taken only on the first BeginEdit. Later calls are ignored while
				// inTxn is set, so CancelEdit goes back to the state at the first call, not the
				// last one.
				this.backupData = this.entityData.Clone() as DocumentGroupNodeEntityData;
				inTxn = true;
			}	
		}
		
		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The whole data object is swapped back. Field values, navigation references and
				// EntityState all return to their values at BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// A row added through binding and then cancelled is taken out of its parent
				// collection, so it does not stay behind as an empty Added entity.
				if(this.bindingIsNew)
				{
				    // If this is a new row and it is cancelled, we need to force the
				    // Provider to Delete the record 						
				    if(this.parentCollection != null) this.parentCollection.Remove( (DocumentGroupNode)(object)this );
			    }				
			}
		}		

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			// EndEdit without a matching BeginEdit does nothing. bindingIsNew is cleared only
			// inside an open edit.
			if (inTxn)
			{	
				this.backupData = null;				
				// The state is only adjusted when IsDirty is true. A binding-new row that was
				// never edited keeps its current state.
				if (this.IsDirty)
				{
					// If this is a new row coming from a binding source
					// (presumably being called by the 
					// BindingSource.AddingNew event, 
					// then don't set the EntityState to Added as 
					// it is already in that state.
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) 
						this.EntityState = EntityState.Changed;
				}		
					
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		
		#region EntityId Class
		[XmlIgnore]
		public virtual DocumentGroupNodeKey EntityId
		{
            get
            {
				// The key is created on first read and bound to this entity.
				if (_entityId == null)
				{
					_entityId = new DocumentGroupNodeKey(this);
				}
				return _entityId;
            }
            set 
			{
				// A non-null key is pointed back at this entity before it is stored. Assigning
				// null clears the cached key, and the next read builds a new one.
				if (value != null)
				{
					value.Entity = this;
				}	
				_entityId = value;
			}
		}
		#endregion

		#region Parent Collection
		/// <summary>
		/// The parent collection. Entity should be added/removed from this collection in Add() and Delete() respectively.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return (object)parentCollection; }
			// Any object that is not a TList<DocumentGroupNode> is stored as null. Collection
			// notices then stop silently.
			set { parentCollection = value as TList<DocumentGroupNode>; }
		}

		#endregion		

		#region Source Entity Event Handlers
		/// <summary>
		///	Fires the EntityChanged event in case this object (it's a child of the underlying business entity) has been changed
		/// </summary>
		private void OnEntityChanged()
		{
			// The parent collection is not told of changes during an edit transaction or while
			// events are suppressed. It also gets no notice when there is no parent collection.
			if(!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				this.parentCollection.EntityChanged (this as DocumentGroupNode);
			}
		}
		#endregion

		#region Cloneable Class

		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <remarks>
		/// All sub-entities and collections are also copied, so all entity graphs are copied.
		/// </remarks>
		/// <returns>A new <see cref="DocumentGroupNode"/> object with the same values as the current entity.</returns>
		protected virtual DocumentGroupNode Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{	
                existingCopies = new Hashtable();										
			}
			
			DocumentGroupNode copy = new DocumentGroupNode();
			// The original is registered before any related object is copied. A cycle that leads
			// back to this node then resolves to this copy instead of recursing. Hashtable.Add
			// throws if this node is already a key in the dictionary.
			existingCopies.Add(this, copy);
			{
				// Events are suppressed so the setter calls below raise no column or property
				// events on the copy.
				copy.SuppressEntityEvents = true;
							
				// The new copy starts as Added, so these setters leave its state alone. The real
				// state is assigned once at the end.
				copy.NodeId = this.NodeId;			
				copy.NodeSystemName = this.NodeSystemName;			
				copy.NodeDisplayName = this.NodeDisplayName;			
				copy.TreeId = this.TreeId;			
				copy.ParentNodeId = this.ParentNodeId;			
				copy.NodeLevel = this.NodeLevel;			
				copy.NodeOrder = this.NodeOrder;			
				copy.UserIdCreator = this.UserIdCreator;			
				copy.NodeActive = this.NodeActive;			
				copy.NodeStatic = this.NodeStatic;
				// A related entity already copied in this pass is reused. Two nodes that share a
				// tree then share one copied tree.
				if(this.TreeIdSource != null && existingCopies.Contains(this.TreeIdSource))
					copy.TreeIdSource = existingCopies[this.TreeIdSource] as DocumentGroupTree;
				else
					copy.TreeIdSource =  MakeCopyOf(this.TreeIdSource, existingCopies) as DocumentGroupTree;
				if(this.UserIdCreatorSource != null && existingCopies.Contains(this.UserIdCreatorSource))
					copy.UserIdCreatorSource = existingCopies[this.UserIdCreatorSource] as UserInfo;
				else
					copy.UserIdCreatorSource =  MakeCopyOf(this.UserIdCreatorSource, existingCopies) as UserInfo;
				// The collection getters create empty lists when none exist. Copying therefore
				// always leaves non-null collections on both the original and the copy.
				copy.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord = (TList<DocumentInfo>) MakeCopyOf(this.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord, existingCopies);	
				copy.DocumentGroupNodeDocumentRecordCollection = (TList<DocumentGroupNodeDocumentRecord>) MakeCopyOf(this.DocumentGroupNodeDocumentRecordCollection, existingCopies);	
				copy.DocumentGroupNodeUserGroupRecord = (DocumentGroupNodeUserGroupRecord) MakeCopyOf(this.DocumentGroupNodeUserGroupRecord, existingCopies);
				copy.DocumentGroupNodeIcon = (DocumentGroupNodeIcon) MakeCopyOf(this.DocumentGroupNodeIcon, existingCopies);
				// EntityState is copied last, after all setters have run, so the copy reports the
				// same state as the original.
				copy.EntityState = this.EntityState;
				// Events are turned back on only after every field and relation is in place.
				// Handlers attached later see a complete copy.
				copy.SuppressEntityEvents = false;
			}
			return copy;
        }
        
        /// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <remarks>
		/// All sub-entities and collections are also copied, so all entity graphs are copied.
		/// </remarks>
		/// <returns>A new <see cref="DocumentGroupNode"/> object with the same values as the current entity.</returns>
		public virtual DocumentGroupNode Copy()
		{
			// A null dictionary makes Copy start a fresh Hashtable. Each top-level call is its own
			// copy pass.
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// To get a deep copy of all child properties, use Copy() instead.
		/// </summary>
         /// <remarks>
         /// This returns the implementation of Copy().
         /// </remarks>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
        /// <remarks>
        /// This returns the implementation of Copy().
        /// </remarks>
		/// <param name="existingCopies">A Hashtable to provide niceties for insuring that entity objects aren't cloned twice.</param>
        /// <returns>A new object that is a copy of this instance.</returns> 
		public object Clone(IDictionary existingCopies)
		{
			// Passing a shared dictionary lets a caller copy several entities in one pass, with
			// shared references kept shared.
			return Copy(existingCopies);
		}
		
		/// <summary>
		/// Will Make a deep copy of an <see cref="ICloneable"/> instance or null if not a cloneable instance.
		/// But will still return an object if no copying is actually needed (ie. DateTime).
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A deep copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			// null copies to null. Any other object that does not implement ICloneable throws
			// NotSupportedException rather than returning null.
			if (x == null) return null;
			if (x is ICloneable) 
			{
				return ((ICloneable) x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}	
		}
		
		/// <summary>
		/// Uses the IClonableEx interface on the object to copy the object using a hash table to prevent 
		/// circular loops.  Or returns null if the object is not cloneable.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">A hashtable of copies.</param>
		/// <returns>A copy of the requested object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// ICloneableEx is tried first so the dictionary carries through nested copies. Plain
			// ICloneable objects are copied without it, so cycles through them are not detected.
			if (x is ICloneableEx) 
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			//
			// Fall back to the old method.
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
			{
				// This throws instead of returning null, so a related object that cannot be cloned
				// aborts the whole Copy.
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}

		/// <summary>
		/// Creates a deep copy of this instance by calling the Copy() function.  
		/// No differences so don't use.  Implemented for fear the age old question: Was this called?
		/// </summary>
		/// <returns>A deep copy of this instance.</returns>
		public virtual DocumentGroupNode DeepCopy()
		{
			// This goes through EntityHelper.Clone rather than Copy.
			return EntityHelper.Clone<DocumentGroupNode>(this as DocumentGroupNode);
		}
		#endregion

		#region Entity Data Struct
		
		
		#region CancelChanges
		public override void CancelChanges()
		{
			// Any open edit transaction is rolled back first. Otherwise a later EndEdit or
			// CancelEdit would act on data that was replaced here.
			IEditableObject obj = this;
			obj.CancelEdit();
			this.entityData = null;
			if (this._originalData != null)
			{
				// The restored data is a clone, so later edits cannot change the snapshot.
				// Cancelling again returns to the same values.
				this.entityData = this._originalData.Clone() as DocumentGroupNodeEntityData;
			}
			else
			{
				// With no snapshot, the entity resets to defaults. The fresh data is in the Added
				// state.
				this.entityData = new DocumentGroupNodeEntityData();
			}
		
			
		}
		#endregion CancelChanges
		
		#region AcceptChanges
		public override void AcceptChanges()
		{
			// The base class runs its part first. The snapshot is then taken from the current
			// data, including EntityState and navigation references.
			base.AcceptChanges();		
			this._originalData = null;
			// The snapshot is a clone, not a reference, so later setter calls do not change it.
			this._originalData = this.entityData.Clone() as DocumentGroupNodeEntityData;
		}	
		#endregion AcceptChanges
			
		#region IsPropertyChanged
		/// <summary>
		/// Returns true if the original value for the specified column was modified.
		/// if the value was modified but changed back it will also result in true.
		/// </summary>
		/// <returns>true/false for IsModified</returns>
		public bool IsPropertyChanged(DocumentGroupNodeColumn column)
		{
			if (_originalData == null)
				return true;
			// The current values are compared with the snapshot taken by AcceptChanges. A value
			// that was changed and then set back compares as unchanged here.
			switch(column)
			{
	            case DocumentGroupNodeColumn.NodeId:
					return this.entityData.NodeId != _originalData.NodeId;
                case DocumentGroupNodeColumn.NodeSystemName:
					return this.entityData.NodeSystemName != _originalData.NodeSystemName;
				case DocumentGroupNodeColumn.NodeDisplayName:
					return this.entityData.NodeDisplayName != _originalData.NodeDisplayName;
				case DocumentGroupNodeColumn.TreeId:
					return this.entityData.TreeId != _originalData.TreeId;
                case DocumentGroupNodeColumn.ParentNodeId:
					return this.entityData.ParentNodeId != _originalData.ParentNodeId;
				case DocumentGroupNodeColumn.NodeLevel:
					return this.entityData.NodeLevel != _originalData.NodeLevel;
				case DocumentGroupNodeColumn.NodeOrder:
					return this.entityData.NodeOrder != _originalData.NodeOrder;
				case DocumentGroupNodeColumn.UserIdCreator:
					return this.entityData.UserIdCreator != _originalData.UserIdCreator;
				case DocumentGroupNodeColumn.NodeActive:
					return this.entityData.NodeActive != _originalData.NodeActive;
				case DocumentGroupNodeColumn.NodeStatic:
					return this.entityData.NodeStatic != _originalData.NodeStatic;
				// Columns not listed report false.
				default:
					return false;
			}
		}
		
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into a column enum value and then checked like the overload
			// above.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentGroupNodeColumn>(columnName));
		}
		
		/// <summary>
		/// Returns true if the original entity has any changes from the current state
		/// </summary>
		/// <returns></returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool _dataChanged = false;
			
			// This checks only the ten column values. Navigation references and collections are
			// not part of the comparison.
			_dataChanged = _dataChanged || 
				this.entityData.NodeId != _originalData.NodeId ||
				this.entityData.NodeSystemName != _originalData.NodeSystemName ||
				this.entityData.NodeDisplayName != _originalData.NodeDisplayName ||
				this.entityData.TreeId != _originalData.TreeId ||
				this.entityData.ParentNodeId != _originalData.ParentNodeId ||
				this.entityData.NodeLevel != _originalData.NodeLevel ||
				this.entityData.NodeOrder != _originalData.NodeOrder ||
				this.entityData.UserIdCreator != _originalData.UserIdCreator ||
				this.entityData.NodeActive != _originalData.NodeActive ||
				this.entityData.NodeStatic != _originalData.NodeStatic
				;
	
			return _dataChanged;
		}	
		
		#endregion IsPropertyModified
		
		#region GetOriginalEntity
		/// <summary>
		/// Get the Original Entity object (if it exists)
		/// </summary>
		/// <returns><see cref="DocumentGroupNode"/></returns>
		public DocumentGroupNode GetOriginalEntity()
		{
			if (this._originalData != null)
			{
			 	// The factory does not take NodeId, so the returned entity has NodeId 0. It is a
			 	// new DocumentGroupNode with the default Added state.
			 	return CreateDocumentGroupNode(this._originalData.NodeSystemName, this._originalData.NodeDisplayName, this._originalData.TreeId, this._originalData.ParentNodeId, this._originalData.NodeLevel, this._originalData.NodeOrder, this._originalData.UserIdCreator, this._originalData.NodeActive, this._originalData.NodeStatic);
			}
			else
			{
            	// With no snapshot, a deep copy of the current state is returned instead.
            	return (DocumentGroupNode)this.Clone();
            }
		}
		#endregion GetOriginalEntity				
		#region ToString Methods				
		/// <summary>
		/// Test and see if both these DocumentGroupNode instances are equal.  Also if the object passed is a DocumentGroupNode and not null Value equals is called our static version of this method.
		/// </summary>
		/// <param name="Object1">The object on the right side.</param>
		public override bool Equals (Object Object1)
		{
			if (Object1 != null)
			{
				// Shortcut for DBNull.
				if (Object1 == DBNull.Value)
					return false;
				// Any DocumentGroupNodeBase is compared by value across all ten columns. Two
				// distinct instances with equal fields are therefore equal.
				if (Object1 is DocumentGroupNodeBase)
					return ValueEquals(this, (DocumentGroupNodeBase)Object1);
				return false;
			}
			return false;
		}
		
		/// <summary>
		/// GetHashCode is implmented to return a unique value for the members of the primary key
		/// Here is a good article on GetHashCode.  http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dv_vstechart/html/vbtchhashtables.asp
		/// </summary>
		/// <returns>An unique int representing the primary key(s) for this instance.</returns> 
		public override int GetHashCode()
		{
			// All ten columns are XORed, so the hash changes whenever any column changes. An
			// entity edited while it is a key in a hashed collection can no longer be found there.
			// A null ParentNodeId hashes like an empty string.
			return NodeId.GetHashCode() ^ NodeSystemName.GetHashCode() ^ NodeDisplayName.GetHashCode() ^ TreeId.GetHashCode() ^ (ParentNodeId == null ? string.Empty : ParentNodeId.ToString()).GetHashCode() ^ NodeLevel.GetHashCode() ^ NodeOrder.GetHashCode() ^ UserIdCreator.GetHashCode() ^ NodeActive.GetHashCode() ^ NodeStatic.GetHashCode();
		}
		/// <summary>
		/// Static <see cref="object" /> Equals Implementation.
		/// </summary>
		public virtual bool Equals(DocumentGroupNodeBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}
			
        
		/// <summary>
		/// Static <see cref="DocumentGroupNode" /> Comparison Implementation.
		/// If All values are the same it returns true otherwise false.
		/// </summary>
        /// <param name="Object1">The DocumentGroupNode on the left side.</param>
		/// <param name="Object2">The DocumentGroupNode on the right side.</param>
		public static bool ValueEquals(DocumentGroupNodeBase Object1, DocumentGroupNodeBase Object2)
		{
			// Two nulls are equal. Exactly one null is unequal.
			if (Object1 == null && Object2 == null)
				return true;
			

			if (( Object1 == null  && Object2 != null ) ||
				( Object1 != null  && Object2 == null ))
				return false;

			// Every column is checked with no early return. The result is false if any one column
			// differs.
			bool equal = true;
			if (!(Object1.NodeId == Object2.NodeId))
				equal = false;
				
	
			if (!(Object1.NodeSystemName == Object2.NodeSystemName)) 
				equal = false;
				
	
			if (!(Object1.NodeDisplayName == Object2.NodeDisplayName)) 
				equal = false;
				
	
			if (!(Object1.TreeId == Object2.TreeId))
				equal = false;
				
	
			// Both values set are compared by value. Both null counts as equal. One null and one
			// set counts as unequal.
			if ((Object1.ParentNodeId != null) && (Object2.ParentNodeId != null))
			{
				if (!(Object1.ParentNodeId == Object2.ParentNodeId))
					equal = false;
			}
			else
			{
				if (Object1.ParentNodeId == null ^ Object2.ParentNodeId == null)
					equal = false;
			}
				
	
			if (!(Object1.NodeLevel == Object2.NodeLevel))
				equal = false;
				
	
			if (!(Object1.NodeOrder == Object2.NodeOrder))
				equal = false;
				
	
			if (!(Object1.UserIdCreator == Object2.UserIdCreator))
				equal = false;
				
	
			if (!(Object1.NodeActive == Object2.NodeActive))
				equal = false;
				
	
			if (!(Object1.NodeStatic == Object2.NodeStatic))
				equal = false;
				
			return equal;
		}
		#endregion ToString Methods

        #region IComparable Members

		/// <summary>
        /// Compares the current instance with another object of the same type.
        /// </summary>
        /// <remarks>
        /// Ordering of this entity is not supported.
        /// </remarks>
        /// <param name="obj">An object to compare with this instance. </param>
        public virtual int CompareTo(object obj)        
        {
            // Ordering is not supported. Sorting a list of these entities with the default
            // comparer throws NotSupportedException.
            throw new NotSupportedException();
        }		

        #endregion
        #region ISite Members
		/// <summary>
		/// Gets and Sets the System.ComponentModel.ISite associated with the target object.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)] // Dont Serialize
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
		#region IDisposable Members

		/// <summary>
		/// Occurs when the object is disposed by a call to it's Dispose() method.
		/// </summary>
		[field:NonSerialized()]
		public event EventHandler Disposed;

		/// <summary>
		/// Release all resources used by this entity.
		/// </summary>
		public virtual void Dispose() 
		{
			// The link to the parent collection is dropped before the Disposed event fires.
			// Handlers see the entity already detached.
			this.parentCollection = null;
			
			Dispose(true);
			// Finalization is suppressed because Dispose(true) has already run the cleanup.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose all objects and clean up resources
		/// </summary>
		/// <param name="disposing">Specify TRUE to release all objects and clean up resources.</param>
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				//  Call the OnDisposed method.
				EventHandler handler = Disposed;
				// Disposed fires only on the disposing path.
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#endregion

		#region EntityState
		/// <summary>
		/// An enum value indicating the state of this entity, based on the original data from the data store.
		/// This is different than the IEntityPersistant.Save(), as the Save() method looks at 
		/// the SaveAllOnSave setting.
		/// </summary>		
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{			
			get
			{	
				// The state lives in entityData. Swapping entityData in CancelEdit or
				// CancelChanges also swaps the state.
				return this.entityData.EntityState;
			}
			
			set
			{
				this.entityData.EntityState = value;
			}
		}
		#endregion	
		
		#region EntityTrackingKey
		/// <summary>
		/// Gets the Entity Tracking key, a unique key that will be used to track this entity by EntityLocator.
		/// </summary>
		/// <remarks>The key if comprised of the EntityName + the Properties and Values
		/// that make up the PrimaryKeyValue.  ie: Category.CategoryID&lt;27&gt;.
		/// This very important as this is used to track these entities in objects
		/// such as DataRepository.CategoryProvider.SwitchingEntityHandler
		/// </remarks>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once, for example "DocumentGroupNode|42" for NodeId 42, and
				// then cached. Changing NodeId later does not rebuild it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DocumentGroupNode")
						.Append("|").Append( this.NodeId.ToString()).ToString();
				return this.entityTrackingKey;
			}
			set
			{
				// Assigning null is ignored, so once a key exists it cannot be cleared through
				// this setter.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		#region ToString Method
		/// <summary>
		/// Creates and returns a string representation of the current entity.
		/// </summary>
		/// <returns>A string representation of the current entity.</returns>
		public override string ToString()
		{
			// Argument 10 is the line break, 11 is the runtime type and 12 is the error line. The
			// error line is empty when Error has no text. A null ParentNodeId prints as empty.
			// InvariantCulture keeps the number format the same on every machine.
			return string.Format(CultureInfo.InvariantCulture, "{11}{10}- NodeId: {0}{10}- NodeSystemName: {1}{10}- NodeDisplayName: {2}{10}- TreeId: {3}{10}- ParentNodeId: {4}{10}- NodeLevel: {5}{10}- NodeOrder: {6}{10}- UserIdCreator: {7}{10}- NodeActive: {8}{10}- NodeStatic: {9}{10}{12}", 
				this.NodeId, this.NodeSystemName, this.NodeDisplayName, this.TreeId, (this.ParentNodeId == null) ? string.Empty : this.ParentNodeId.ToString(), this.NodeLevel, this.NodeOrder, this.UserIdCreator, this.NodeActive, this.NodeStatic, Environment.NewLine, this.GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
			
		#region OnColumnChanged Events
		/// <summary>
		/// Called when a column value changes. Encapsulates functionality based on which column is being modified.
		/// </summary>
		public virtual void OnColumnChanging(DocumentGroupNodeColumn column)
		{
			// The one-argument overloads pass null as the value.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when a column value changes. Encapsulates functionality based on which column is being modified.
		/// </summary>
		public virtual void OnColumnChanged(DocumentGroupNodeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a column value changes. Encapsulates functionality based on which column is being modified.
		/// </summary>
		/// <param name="column">The <see cref="DocumentGroupNodeColumn"/> being modified.</param>
		/// <param name="value">The new value to set the specified column.</param>
		public virtual void OnColumnChanging(DocumentGroupNodeColumn column, object value)
		{
			// turn on track changes (if needed)
			if (this.IsEntityTracked && this.EntityState != Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);

			// With events suppressed, as during Copy, no ColumnChanging handler runs.
			if (!SuppressEntityEvents)
			{
				DocumentGroupNodeEventHandler handler = this.ColumnChanging;
				if (handler != null)
				{
					handler(this, new DocumentGroupNodeEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Called when a column value changes. Encapsulates functionality based on which column is being modified.
		/// </summary>
		/// <param name="column">The <see cref="DocumentGroupNodeColumn"/> being modified.</param>
		/// <param name="value">The new value to set the specified column.</param>
		public virtual void OnColumnChanged(DocumentGroupNodeColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentGroupNodeEventHandler handler = this.ColumnChanged;
				if (handler != null)
				{
					handler(this, new DocumentGroupNodeEventArgs(column, value));
				}
				
				// The parent collection is notified only after the ColumnChanged handlers have
				// run, and only when events are not suppressed.
				OnEntityChanged();
			}
		}
		
		/// <summary>
		/// Occurs after the event specific to the column that has been changed.
		/// Useful for columns that affect other columns, but don't cause other entities to be affected.
		/// </summary>
		/// <remarks>Fires after event specific to the column that has been changed</remarks>
		[field:NonSerialized()]
		public event DocumentGroupNodeEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after the event specific to the column that has been changed.
		/// Useful for columns that affect other columns, but don't cause other entities to be affected.
		/// </summary>
		/// <remarks>Fires after event specific to the column that has been changed</remarks>
		[field:NonSerialized()]
		public event DocumentGroupNodeEventHandler ColumnChanged;

		#endregion OnColumnChanged Events
		
		#region DocumentGroupNodeEntityData
		/// <summary>
		/// This class holds the Entity Property values for this instance, plus values for
		/// any navigation properties.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentGroupNodeEntityData : System.ICloneable, ICloneableEx 
		{
			#region Private data memebers and default values
			
			// current state
			private EntityState currentEntityState = Entities.EntityState.Added;
			/// <summary>
			/// A new data object starts with zero, empty and false defaults and the Added state. An
			/// entity built with the parameterless constructor is therefore new until it is loaded
			/// or accepted.
			/// </summary>
			public int NodeId = 0;
			public System.String NodeSystemName = string.Empty;
			public System.String NodeDisplayName = string.Empty;
			public System.Byte TreeId = 0;
			/// <summary>
			/// A null ParentNodeId is the unset default.
			/// </summary>
			public System.Int32? ParentNodeId = default(System.Int32?);
			public System.Int32 NodeLevel = 0;
			public System.Int32 NodeOrder = 0;
			public System.Int16 UserIdCreator = 0;
			public System.Boolean NodeActive = false;
			public System.Boolean NodeStatic = false;
			
			DocumentGroupTree _treeIdSource = null;
			UserInfo _userIdCreatorSource = null;
			#endregion
			
			#region Properties
			/// <summary>
			/// The navigation references are excluded from XML serialization.
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual DocumentGroupTree TreeIdSource
			{
				get{ return _treeIdSource; }
				set{ _treeIdSource = value; }
			}			
			
			[XmlIgnore, Browsable(false)]
			public virtual UserInfo UserIdCreatorSource
			{
				get{ return _userIdCreatorSource; }
				set{ _userIdCreatorSource = value; }
			}
			
			TList<DocumentInfo> documentIdDocumentInfoCollectionFromDocumentGroupNodeDocumentRecord;
			public TList<DocumentInfo> DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord
			{
				get
				{
					// The collection is created lazily on first read, so the getter never returns
					// null.
					if (documentIdDocumentInfoCollectionFromDocumentGroupNodeDocumentRecord == null)
					{
						documentIdDocumentInfoCollectionFromDocumentGroupNodeDocumentRecord = new TList<DocumentInfo>();
					}
					return documentIdDocumentInfoCollectionFromDocumentGroupNodeDocumentRecord;
				}
				set { documentIdDocumentInfoCollectionFromDocumentGroupNodeDocumentRecord = value; }
			}			

			private TList<DocumentGroupNodeDocumentRecord> _documentGroupNodeDocumentRecordNodeId;
			public TList<DocumentGroupNodeDocumentRecord> DocumentGroupNodeDocumentRecordCollection
			{
				get
				{
					// As above, the getter always returns a list, creating an empty one on first
					// read.
					if (_documentGroupNodeDocumentRecordNodeId == null)
					{
						_documentGroupNodeDocumentRecordNodeId = new TList<DocumentGroupNodeDocumentRecord>();
					}
					return _documentGroupNodeDocumentRecordNodeId;
				}
				
				set { _documentGroupNodeDocumentRecordNodeId = value; }
			}

			private DocumentGroupNodeUserGroupRecord _documentGroupNodeUserGroupRecordNodeId;
			public DocumentGroupNodeUserGroupRecord DocumentGroupNodeUserGroupRecord
			{
				get{ return _documentGroupNodeUserGroupRecordNodeId; }
				set{ _documentGroupNodeUserGroupRecordNodeId = value; }
			}

			private DocumentGroupNodeIcon _documentGroupNodeIconNodeId;
			public DocumentGroupNodeIcon DocumentGroupNodeIcon
			{
				get{ return _documentGroupNodeIconNodeId; }
				set{ _documentGroupNodeIconNodeId = value; }
			}		 			

			#endregion

			#region ICloneable Members
			// PERFORMANCE BOOST
			// This implementation saves a call to obtain a type and reflecting
			// all existing fields and properties.  See Copy() method for more.
			public object Clone()
			{									
				// initial shallow copy
				DocumentGroupNodeEntityData clone = new DocumentGroupNodeEntityData();
				
				{
					clone.NodeId = this.NodeId;
					clone.NodeSystemName = this.NodeSystemName;
					clone.NodeDisplayName = this.NodeDisplayName;
					clone.TreeId = this.TreeId;
					clone.ParentNodeId = this.ParentNodeId;
					clone.NodeLevel = this.NodeLevel;
					clone.NodeOrder = this.NodeOrder;
					clone.UserIdCreator = this.UserIdCreator;
					clone.NodeActive = this.NodeActive;
					clone.NodeStatic = this.NodeStatic;
					// Without a dictionary, every reference is copied independently. An object
					// reached twice yields two separate copies. A cycle among ICloneable objects
					// would recurse again.
					if(this.TreeIdSource != null)
						clone.TreeIdSource = MakeCopyOf(this.TreeIdSource) as DocumentGroupTree;
					if(this.UserIdCreatorSource != null)
						clone.UserIdCreatorSource = MakeCopyOf(this.UserIdCreatorSource) as UserInfo;
					// The backing field is tested, not the property, so cloning does not create
					// empty collections on the source. A missing collection stays missing on the
					// clone.
					if(documentIdDocumentInfoCollectionFromDocumentGroupNodeDocumentRecord != null)
						clone.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord = (TList<DocumentInfo>) DocumentGroupNodeBase.MakeCopyOf(this.documentIdDocumentInfoCollectionFromDocumentGroupNodeDocumentRecord);
					if(_documentGroupNodeDocumentRecordNodeId != null)
						clone.DocumentGroupNodeDocumentRecordCollection = (TList<DocumentGroupNodeDocumentRecord>) DocumentGroupNodeBase.MakeCopyOf(this._documentGroupNodeDocumentRecordNodeId);
					if(_documentGroupNodeUserGroupRecordNodeId != null)
						clone.DocumentGroupNodeUserGroupRecord = (DocumentGroupNodeUserGroupRecord) DocumentGroupNodeBase.MakeCopyOf(this.DocumentGroupNodeUserGroupRecord);
					if(_documentGroupNodeIconNodeId != null)
						clone.DocumentGroupNodeIcon = (DocumentGroupNodeIcon) DocumentGroupNodeBase.MakeCopyOf(this.DocumentGroupNodeIcon);
					// The clone carries the same EntityState, so restoring it through CancelEdit
					// also restores the state.
					clone.EntityState = this.EntityState;
				}
				
				return clone;
			}

			public object Clone(IDictionary existingCopies)
			{
				// Unlike the plain Clone, this version reads the collections through their
				// properties. That creates empty lists on the source and gives the clone non-null
				// lists.
				if (existingCopies == null) existingCopies = new Hashtable();
				
				// initial shallow copy
				DocumentGroupNodeEntityData clone = new DocumentGroupNodeEntityData();
				
				{
					clone.NodeId = this.NodeId;
					clone.NodeSystemName = this.NodeSystemName;
					clone.NodeDisplayName = this.NodeDisplayName;
					clone.TreeId = this.TreeId;
					clone.ParentNodeId = this.ParentNodeId;
					clone.NodeLevel = this.NodeLevel;
					clone.NodeOrder = this.NodeOrder;
					clone.UserIdCreator = this.UserIdCreator;
					clone.NodeActive = this.NodeActive;
					clone.NodeStatic = this.NodeStatic;
					// A related entity already copied in this pass is reused from the dictionary,
					// so references that were shared stay shared in the copy.
					if(this.TreeIdSource != null && existingCopies.Contains(this.TreeIdSource))
						clone.TreeIdSource = existingCopies[this.TreeIdSource] as DocumentGroupTree;
					else
						clone.TreeIdSource = MakeCopyOf(this.TreeIdSource, existingCopies) as DocumentGroupTree;
					if(this.UserIdCreatorSource != null && existingCopies.Contains(this.UserIdCreatorSource))
						clone.UserIdCreatorSource = existingCopies[this.UserIdCreatorSource] as UserInfo;
					else
						clone.UserIdCreatorSource = MakeCopyOf(this.UserIdCreatorSource, existingCopies) as UserInfo;
					clone.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord = (TList<DocumentInfo>) DocumentGroupNodeBase.MakeCopyOf(this.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord, existingCopies);						
					clone.DocumentGroupNodeDocumentRecordCollection = (TList<DocumentGroupNodeDocumentRecord>) DocumentGroupNodeBase.MakeCopyOf(this.DocumentGroupNodeDocumentRecordCollection, existingCopies);						
					clone.DocumentGroupNodeUserGroupRecord = (DocumentGroupNodeUserGroupRecord) DocumentGroupNodeBase.MakeCopyOf(this.DocumentGroupNodeUserGroupRecord, existingCopies);						
					clone.DocumentGroupNodeIcon = (DocumentGroupNodeIcon) DocumentGroupNodeBase.MakeCopyOf(this.DocumentGroupNodeIcon, existingCopies);						
					clone.EntityState = this.EntityState;
				}
				return clone;
			}			

			#endregion			

			#region EntityState
			/// <summary>
			/// Gets or sets the state of the entity held by this data.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get{ return currentEntityState; }
				set{ currentEntityState = value; }
			}
			#endregion
		} // end class
		#endregion	
		#endregion
		#endregion
	}
}
