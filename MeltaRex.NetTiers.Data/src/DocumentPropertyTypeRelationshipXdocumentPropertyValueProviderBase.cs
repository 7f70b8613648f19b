#region using directives

using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Xml.Xsl;
using System.Xml.XPath;

using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class for <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBaseCore"/> class.
	///</summary>
	public abstract class DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase : DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBaseCore
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase class.
		/// </summary>
		protected DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase() : base() { }
		
		#endregion Constructors
	}
	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase"/> implementation.
	/// It exposes predefined Transactional (CRUD)-style methods to access any SQL-based datasource.
	///</summary>
	public abstract class DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValueKey>
	{
		#region Get Methods

		/// <summary>
		/// Primary-key delete that concrete providers implement; every other Delete overload here
		/// ends up in this one.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, int _id);

		/// <summary>
		/// A null transaction manager lets the concrete provider run the delete outside any caller
		/// transaction.
		/// </summary>
		public bool Delete(int _id)
		{
			return Delete(null, _id);
		}

		/// <summary>
		/// The key type holds a single Id, so a key delete simply becomes an Id delete.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValueKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship Description: 
			/// </summary>
			/// <param name="_propertyTypeRelationshipId"></param> 
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(int _propertyTypeRelationshipId)
		{
			// count is only an out target and is thrown away; start 0 with int.MaxValue as the
			// page length asks for every row the key matches.
			int count = -1;
			return GetByPropertyTypeRelationshipId(_propertyTypeRelationshipId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship Description: 
			/// </summary>
			/// <param name="_propertyTypeRelationshipId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(TransactionManager transactionManager, int _propertyTypeRelationshipId)
		{
			int count = -1;
			// Same as the overload without a transaction manager, but the read runs under the
			// given transaction.
			return GetByPropertyTypeRelationshipId(transactionManager, _propertyTypeRelationshipId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship Description: 
			/// </summary>
			/// <param name="_propertyTypeRelationshipId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(TransactionManager transactionManager, int _propertyTypeRelationshipId, int start, int pageLength)
		{
			int count = -1;
			// Paged read that drops the total count; start and pageLength go unchanged to the
			// abstract overload.
			return GetByPropertyTypeRelationshipId(transactionManager, _propertyTypeRelationshipId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship Description: 
			/// </summary>
			/// <param name="_propertyTypeRelationshipId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(int _propertyTypeRelationshipId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeRelationshipId(null, _propertyTypeRelationshipId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship Description: 
			/// </summary>
			/// <param name="_propertyTypeRelationshipId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(int _propertyTypeRelationshipId, int start, int pageLength, out int count)
		{
			// Null transaction manager with the count still returned to the caller.
			return GetByPropertyTypeRelationshipId(null, _propertyTypeRelationshipId, start, pageLength, out count);
		}

		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyTypeRelationship Description: 
			/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
			/// <param name="_propertyTypeRelationshipId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByPropertyTypeRelationshipId(TransactionManager transactionManager, int _propertyTypeRelationshipId, int start, int pageLength, out int count);

		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup Description: 
			/// </summary>
			/// <param name="_groupId"></param> 
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(int _groupId)
		{
			int count = -1;
			// Reads every row for the group: start 0, page length int.MaxValue, count discarded.
			return GetByGroupId(_groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup Description: 
			/// </summary>
			/// <param name="_groupId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(TransactionManager transactionManager, int _groupId)
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup Description: 
			/// </summary>
			/// <param name="_groupId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(TransactionManager transactionManager, int _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup Description: 
			/// </summary>
			/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(int _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup Description: 
			/// </summary>
			/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(int _groupId, int start, int pageLength, out int count)
		{
			// All GetByGroupId overloads end in the abstract one that takes a transaction manager.
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}

		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyGroup Description: 
			/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
			/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByGroupId(TransactionManager transactionManager, int _groupId, int start, int pageLength, out int count);

		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue Description: 
			/// </summary>
			/// <param name="_valueId"></param> 
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(int _valueId)
		{
			int count = -1;
			// Reads every row for the value; ValueId is an int here, whereas
			// GetExistingRelationships takes a long valueId.
			return GetByValueId(_valueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue Description: 
			/// </summary>
			/// <param name="_valueId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(TransactionManager transactionManager, int _valueId)
		{
			int count = -1;
			return GetByValueId(transactionManager, _valueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue Description: 
			/// </summary>
			/// <param name="_valueId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(TransactionManager transactionManager, int _valueId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueId(transactionManager, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue Description: 
			/// </summary>
			/// <param name="_valueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(int _valueId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueId(null, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue Description: 
			/// </summary>
			/// <param name="_valueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(int _valueId, int start, int pageLength, out int count)
		{
			return GetByValueId(null, _valueId, start, pageLength, out count);
		}

		/// <summary>
			/// 	Get rows from the datasource based on the FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue key.
			///		FK_DocumentPropertyTypeRelationshipXdocumentPropertyValue_DocumentPropertyValue Description: 
			/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
			/// <param name="_valueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt;"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetByValueId(TransactionManager transactionManager, int _valueId, int start, int pageLength, out int count);
		
		/// <summary>
		/// Single-key lookup; start and pageLength are forwarded, though the key names at most one
		/// row.
		/// </summary>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValueKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the primary composite keys defined in the table.
			///		Primary Key Description: 
			/// </summary>
		/// <param name="_id"></param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(int _id)
		{
			int count = -1;
			// Paging arguments are kept so the primary-key read shares the common paged signature;
			// 0 and int.MaxValue never cut the result.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the primary composite keys defined in the table.
			///		Primary Key Description: 
			/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the primary composite keys defined in the table.
			///		Primary Key Description: 
			/// </summary>
		/// <param name="_id"></param>
		/// <param name="transactionManager">An open <see cref="TransactionManager" />.</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(TransactionManager transactionManager, int _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the primary composite keys defined in the table.
			///		Primary Key Description: 
			/// </summary>
		/// <param name="_id"></param>
		/// <param name="transactionManager">An open <see cref="TransactionManager" />.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the primary composite keys defined in the table.
			///		Primary Key Description: 
			/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(int _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>
			/// 	Gets rows from the datasource based on the primary composite keys defined in the table.
			///		Primary Key Description: 
			/// </summary>
		/// <param name="transactionManager">An open <see cref="TransactionManager" />.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);
						
		/// <summary>
			/// 	Gets rows from the datasource based on the IX_DocumentPropertyTypeRelationshipXdocumentPropertyValue unique index.
			/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="_valueId"></param>
		/// <param name="_typeId"></param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(int _groupId, int _valueId, int _typeId)
		{
			int count = -1;
			// Looks a row up by the group, value and type triple; the doc comment calls this index
			// unique, so one entity is returned, not a list.
			return GetByGroupIdValueIdTypeId(null, _groupId, _valueId, _typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the IX_DocumentPropertyTypeRelationshipXdocumentPropertyValue unique index.
			/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="_valueId"></param>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(int _groupId, int _valueId, int _typeId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupIdValueIdTypeId(null, _groupId, _valueId, _typeId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the IX_DocumentPropertyTypeRelationshipXdocumentPropertyValue unique index.
			/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="_valueId"></param>
		/// <param name="_typeId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(TransactionManager transactionManager, int _groupId, int _valueId, int _typeId)
		{
			int count = -1;
			return GetByGroupIdValueIdTypeId(transactionManager, _groupId, _valueId, _typeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the IX_DocumentPropertyTypeRelationshipXdocumentPropertyValue unique index.
			/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="_valueId"></param>
		/// <param name="_typeId"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(TransactionManager transactionManager, int _groupId, int _valueId, int _typeId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupIdValueIdTypeId(transactionManager, _groupId, _valueId, _typeId, start, pageLength, out count);
		}
		
		/// <summary>
			/// 	Gets rows from the datasource based on the IX_DocumentPropertyTypeRelationshipXdocumentPropertyValue unique index.
			/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="_valueId"></param>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(int _groupId, int _valueId, int _typeId, int start, int pageLength, out int count)
		{
			return GetByGroupIdValueIdTypeId(null, _groupId, _valueId, _typeId, start, pageLength, out count);
		}

		/// <summary>
			/// 	Gets rows from the datasource based on the IX_DocumentPropertyTypeRelationshipXdocumentPropertyValue unique index.
			/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
		/// <param name="_groupId"></param>
		/// <param name="_valueId"></param>
		/// <param name="_typeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
			/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue GetByGroupIdValueIdTypeId(TransactionManager transactionManager, int _groupId, int _valueId, int _typeId, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the X_DocumentPropertyTypeRelationshipXdocumentPropertyValue_GetExistingRelationships index.
		/// </summary>
		/// <param name="typeId"></param>
		/// <param name="valueId"></param>
		/// <param name="propertyTypeRelationshipId"></param>
		/// <param name="numOfItems">can be null</param>
		/// <returns>Returns a typed DataSet.</returns>
		public System.Data.DataSet GetExistingRelationships(System.Nullable<System.Int32> typeId,System.Nullable<System.Int64> valueId,System.Nullable<System.Int32> propertyTypeRelationshipId,System.Nullable<System.Int32> numOfItems)
		{
			// The call passes start and pageLength ahead of the filters, unlike this public
			// signature; numOfItems may be null and is passed on as it is.
			return GetExistingRelationships(null, 0, int.MaxValue , typeId, valueId, propertyTypeRelationshipId, numOfItems);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the X_DocumentPropertyTypeRelationshipXdocumentPropertyValue_GetExistingRelationships index.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="typeId"></param>
		/// <param name="valueId"></param>
		/// <param name="propertyTypeRelationshipId"></param>
		/// <param name="numOfItems">can be null</param>
		/// <returns>Returns a typed DataSet.</returns>
		public System.Data.DataSet GetExistingRelationships(int start, int pageLength, System.Nullable<System.Int32> typeId,System.Nullable<System.Int64> valueId,System.Nullable<System.Int32> propertyTypeRelationshipId,System.Nullable<System.Int32> numOfItems)
		{
			return GetExistingRelationships(null, start, pageLength , typeId, valueId, propertyTypeRelationshipId, numOfItems);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the X_DocumentPropertyTypeRelationshipXdocumentPropertyValue_GetExistingRelationships index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <param name="valueId"></param>
		/// <param name="propertyTypeRelationshipId"></param>
		/// <param name="numOfItems">can be null</param>
		/// <returns>Returns a typed DataSet.</returns>
		public System.Data.DataSet GetExistingRelationships(TransactionManager transactionManager, System.Nullable<System.Int32> typeId,System.Nullable<System.Int64> valueId,System.Nullable<System.Int32> propertyTypeRelationshipId,System.Nullable<System.Int32> numOfItems)
		{
			// The result is a DataSet rather than entities, so none of this goes through Fill or
			// entity tracking.
			return GetExistingRelationships(transactionManager, 0, int.MaxValue , typeId, valueId, propertyTypeRelationshipId, numOfItems);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the X_DocumentPropertyTypeRelationshipXdocumentPropertyValue_GetExistingRelationships index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="typeId"></param>
		/// <param name="valueId"></param>
		/// <param name="propertyTypeRelationshipId"></param>
		/// <param name="numOfItems">can be null</param>
		/// <returns>Returns a typed DataSet.</returns>
		public abstract System.Data.DataSet GetExistingRelationships(TransactionManager transactionManager, int start, int pageLength, System.Nullable<System.Int32> typeId, System.Nullable<System.Int64> valueId, System.Nullable<System.Int32> propertyTypeRelationshipId, System.Nullable<System.Int32> numOfItems);
		#endregion

		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;DocumentPropertyTypeRelationshipXdocumentPropertyValue&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">DataReader to fill from</param>
		/// <param name="rows">Supplies the table to fill</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> rows, int start, int pageLength)
		{
			// Provider settings are read once here, so a change made while the reader is open does
			// not affect this fill.
			NetTiersProvider current = DataRepository.Provider;
			bool useEntityFactory = current.UseEntityFactory;
			bool enableEntityTracking = current.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = current.CurrentLoadPolicy;
			Type entityCreationFactoryType = current.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are skipped on the client, so paging still streams every
				// skipped row. For example, start 20 reads and throws away 20 rows.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// Stops after pageLength rows or at the end of the reader, whichever comes first, so
			// the list may come back shorter than a full page.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;
	
				DocumentPropertyTypeRelationshipXdocumentPropertyValue c = null;
				if (useEntityFactory)
				{
					// Tracking key is "DocumentPropertyTypeRelationshipXdocumentPropertyValue|"
					// followed by Id; for example Id 42 gives "...|42". key stays null when the
					// entity factory is off.
					key = new System.Text.StringBuilder("DocumentPropertyTypeRelationshipXdocumentPropertyValue")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.Id - 1)]).ToString();
					// May return an instance already tracked for the same key, so loading the same
					// row twice can give back the same object.
					c = EntityManager.LocateOrCreate<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyTypeRelationshipXdocumentPropertyValue",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue();
				}
				
				// A tracked entity is only overwritten when it is newly added, when
				// PreserveChanges meets an unchanged entity, or when DiscardChanges meets a
				// changed one. Otherwise the tracked copy, with its edits, goes into the list as
				// it is.
				if (!enableEntityTracking ||
					(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Events stay off while the fields are set, so bulk assignment does not raise
					// a change notice for each property.
					c.SuppressEntityEvents = true;
					// Reader ordinals are the column enum value minus one, so the enum is 1-based
					// and the SELECT must return columns in enum order. The direct Int32 casts
					// throw on DBNull.
					c.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.Id - 1)];
					c.PropertyTypeRelationshipId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.PropertyTypeRelationshipId - 1)];
					c.GroupId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.GroupId - 1)];
					c.ValueId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId - 1)];
					c.TypeId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.TypeId - 1)];
					c.EntityTrackingKey = key;
					// Marks the freshly read values as the unchanged baseline, so a later save
					// does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added even when it was skipped by the load-policy check, so the list always
				// holds one entry for each row read.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
		{
			// An empty reader leaves the entity untouched, with no error raised.
			if (!reader.Read())
				return;
			
			// Relies on the same 1-based enum-to-ordinal mapping as Fill.
			entity.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.Id - 1)];
			entity.PropertyTypeRelationshipId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.PropertyTypeRelationshipId - 1)];
			entity.GroupId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.GroupId - 1)];
			entity.ValueId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId - 1)];
			entity.TypeId = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.TypeId - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
		{
			// Only the first row of the first table is used; an empty table throws rather than
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)dataRow["Id"];
			// Column names are written out in full here, including the spelling
			// "PropertyTypeRelationshipID", and have to match the result set.
			entity.PropertyTypeRelationshipId = (System.Int32)dataRow["PropertyTypeRelationshipID"];
			entity.GroupId = (System.Int32)dataRow["GroupId"];
			entity.ValueId = (System.Int32)dataRow["ValueId"];
			entity.TypeId = (System.Int32)dataRow["TypeId"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the first level of nested child objects.
		/// </remarks>
		/// <param name="transactionManager">The transaction object.</param>
		/// <param name="entity">DocumentPropertyTypeRelationshipXdocumentPropertyValue object to load.</param>
		/// <param name="deep">Boolean. True to indicate a Deep Load, False for Shallow Load.</param>
		/// <param name="deepLoadType">Collection type using for DeepLoad</param>
		/// <param name="childTypes">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue Type Array To Include or Exclude from load</param>
		/// <param name="innerList">Hashtable object to use for internal cache</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a silent no-op.
			if (entity == null)
			{
				return;
			}
			
			#region PropertyTypeRelationshipIdSource
			// The parent is loaded only when it is not already set, so an object graph built by
			// the caller is never replaced.
			if (CanDeepLoad(entity, "DocumentPropertyTypeRelationship|PropertyTypeRelationshipIdSource", deepLoadType, innerList) && entity.PropertyTypeRelationshipIdSource == null)
			{	
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropertyTypeRelationshipId;
				// The tracking cache is checked first, and the database is queried only on a miss.
				MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship entityLocatePropertyTypeRelationshipIdSource = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (entityLocatePropertyTypeRelationshipIdSource != null)
					entity.PropertyTypeRelationshipIdSource = entityLocatePropertyTypeRelationshipIdSource;
				else
					entity.PropertyTypeRelationshipIdSource = DataRepository.DocumentPropertyTypeRelationshipProvider.GetById(transactionManager, entity.PropertyTypeRelationshipId);
				
				if (deep && entity.PropertyTypeRelationshipIdSource != null)
				{
					// SkipChildren is set around the recursive load so the parent does not load
					// its own child collections, which would lead back to this entity. No
					// try/finally is used, so an exception leaves the flag set.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyTypeRelationshipProvider.DeepLoad(transactionManager, entity.PropertyTypeRelationshipIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion PropertyTypeRelationshipIdSource

			#region GroupIdSource
			if (CanDeepLoad(entity, "DocumentPropertyTypeRelationshipGroup|GroupIdSource", deepLoadType, innerList) && entity.GroupIdSource == null)
			{	
				object[] pkItems = new object[1];
				pkItems[0] = entity.GroupId;
				MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup entityLocateGroupIdSource = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipGroup), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (entityLocateGroupIdSource != null)
					entity.GroupIdSource = entityLocateGroupIdSource;
				else
					entity.GroupIdSource = DataRepository.DocumentPropertyTypeRelationshipGroupProvider.GetById(transactionManager, entity.GroupId);
				
				if (deep && entity.GroupIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyTypeRelationshipGroupProvider.DeepLoad(transactionManager, entity.GroupIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion GroupIdSource

			#region ValueIdSource
			// For value lookups the parent key is PropertyValueId, and GetByPropertyValueId is
			// used rather than GetById.
			if (CanDeepLoad(entity, "DocumentPropertyValue|ValueIdSource", deepLoadType, innerList) && entity.ValueIdSource == null)
			{	
				object[] pkItems = new object[1];
				pkItems[0] = entity.ValueId;
				MeltaRex.NetTiers.Entities.DocumentPropertyValue entityLocateValueIdSource = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (entityLocateValueIdSource != null)
					entity.ValueIdSource = entityLocateValueIdSource;
				else
					entity.ValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.ValueId);
				
				if (deep && entity.ValueIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.ValueIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion ValueIdSource
			
			#region Custom Child Properties
			// The dictionary is created empty, so this loop never runs. It is the slot where
			// custom child loads would be queued.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			#endregion Custom Child Properties
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the first level of nested child objects.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager instance.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue instance</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance that gets the collection type to save.</param>
		/// <param name="childTypes">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue Type Array To Include or Exclude from save</param>
		/// <param name="innerList">A Hashtable of objects already saved.</param>
		/// <returns><c>true</c> if the deep save succeeded, <c>false</c> otherwise.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false, which callers cannot tell apart from a failed save.
			if (entity == null)
			{
				return false;
			}

			#region PropertyTypeRelationshipIdSource
			// Parents are saved first so their keys exist before this row's foreign keys are
			// copied from them.
			if (CanDeepSave(entity, "DocumentPropertyTypeRelationship|PropertyTypeRelationshipIdSource", deepSaveType, innerList) && entity.PropertyTypeRelationshipIdSource != null)
			{
				DataRepository.DocumentPropertyTypeRelationshipProvider.Save(transactionManager, entity.PropertyTypeRelationshipIdSource);
				// The foreign key is copied from the parent after the save, so a newly inserted
				// parent's identity reaches this row.
				entity.PropertyTypeRelationshipId = entity.PropertyTypeRelationshipIdSource.Id;
			}
			#endregion 
			
			#region GroupIdSource
			if (CanDeepSave(entity, "DocumentPropertyTypeRelationshipGroup|GroupIdSource", deepSaveType, innerList) && entity.GroupIdSource != null)
			{
				DataRepository.DocumentPropertyTypeRelationshipGroupProvider.Save(transactionManager, entity.GroupIdSource);
				entity.GroupId = entity.GroupIdSource.Id;
			}
			#endregion 
			
			#region ValueIdSource
			if (CanDeepSave(entity, "DocumentPropertyValue|ValueIdSource", deepSaveType, innerList) && entity.ValueIdSource != null)
			{
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.ValueIdSource);
				// The value's key is copied from PropertyValueId, not from an Id property.
				entity.ValueId = entity.ValueIdSource.PropertyValueId;
			}
			#endregion 
			
			// A row that is not deleted is saved before its collections; a deleted one is saved
			// after them, so the dependent rows go first.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Deep Save Collection Properties
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			// Save Original Object
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			// Always returns true once it gets this far; save failures surface only as exceptions.
			return true;
		}
		#endregion 
	}
	
	
} // end namespace
