#region Using Directives

using System;
using System.ComponentModel;
using System.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentNoteService"/> implementation.
	/// It exposes methods to manage the life cycle of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects.
	/// <para>
	/// It use the <see cref="MeltaRex.NetTiers.Data.IDocumentNoteProvider"/> base class to communicate with the datasource.
	/// </para>
	/// <para>
    /// Well there is nothing to do in this class. 
    /// All methods are already created with the standard actions. 
    /// You can change the visiblity of methods according to your needs by editing the class that inherits this one(DocumentNoteService)
	/// </para>
	/// </summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class DocumentNoteServiceBase : ServiceBase<DocumentNote, DocumentNoteKey>
	{ 

		#region Custom Method

		/// <summary>
		/// Create a new DocumentNote instance
		/// </summary>
		/// <param name="documentId">A DocumentId to use for the instance</param>
		/// <param name="userId">A UserId to use for the instance</param>
		/// <param name="dateCreated">A DateCreated to use for the instance</param>
		/// <param name="noteText">A NoteText to use for the instance</param>
		/// <param name="rawText">A RawText to use for the instance</param>
		/// <returns>a DocumentNote instance with required property set</returns>
		public static DocumentNote CreateDocumentNote(System.Int32 _documentId, System.Int16 _userId, System.DateTime _dateCreated, System.String _noteText, System.String _rawText)
		{
			// No validation is done here. The entity is checked only when it is passed to Insert,
			// Update, Save, Delete or DeepSave.
			DocumentNote entity = new DocumentNote();
			entity.DocumentId = _documentId;
			entity.UserId = _userId;
			entity.DateCreated = _dateCreated;
			entity.NoteText = _noteText;
			entity.RawText = _rawText;
			return entity;
		}

		/// <summary>
		/// Gets static instance of SecurityContext 
		/// </summary>
		public static SecurityContext<DocumentNote> SecurityContext
		{
			// This exposes the shared static context, so any change made through it affects every
			// caller of this service.
			get { return securityContext; }
		}

		#endregion
		
		#region GetBy Methods

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> items from the datasource using the foreign key attribute of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> class.
		/// </summary>
		/// <param name="_documentId">The non unique indexed <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> instance.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentNote> GetByDocumentId(System.Int32 _documentId)
		{
			// The authorization check runs before the try block, so a denial reaches the caller
			// directly rather than through the exception policy or a rollback.
			SecurityContext.IsAuthorized("GetByDocumentId");
		
			TList<DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// The transaction obtained here is passed to the provider so the read runs on the
				// same connection as any surrounding unit of work.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so the returned list is a
				// separate collection instance.
				tmp = new TList<DocumentNote>(dataProvider.DocumentNoteProvider.GetByDocumentId(tm, _documentId));
			}
			catch(Exception err) 
			{
				// Reads never commit, but a failed read still rolls back the shared transaction.
				// Any pending writes from an enclosing caller on the same scope are lost too.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// When the policy returns true, the original exception is rethrown with its stack
				// intact. Otherwise it is swallowed and the method returns null, so callers must
				// treat null as possibly meaning a handled failure.
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> items from the datasource using the foreign key attribute of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> class.
		/// </summary>
		/// <param name="_documentId">The non unique indexed <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output parameter) number of items in the datasource.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentNote> GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");

			// Stays -1 if the provider throws and the policy swallows the error. Callers can then
			// tell "no count" apart from a real count of zero.
			totalCount = -1;
			TList<DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = new TList<DocumentNote>(dataProvider.DocumentNoteProvider.GetByDocumentId(tm, _documentId, start, pageLength, out totalCount));
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> items from the datasource using the foreign key attribute of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> class.
		/// </summary>
		/// <param name="_userId">The non unique indexed <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> instance.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentNote> GetByUserId(System.Int16 _userId)
		{
			SecurityContext.IsAuthorized("GetByUserId");
		
			TList<DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = new TList<DocumentNote>(dataProvider.DocumentNoteProvider.GetByUserId(tm, _userId));
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> items from the datasource using the foreign key attribute of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> class.
		/// </summary>
		/// <param name="_userId">The non unique indexed <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output parameter) number of items in the datasource.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentNote> GetByUserId(System.Int16 _userId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserId");

			totalCount = -1;
			TList<DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = new TList<DocumentNote>(dataProvider.DocumentNoteProvider.GetByUserId(tm, _userId, start, pageLength, out totalCount));
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		#endregion
		
		#region Get By Index Methods

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> items from the datasource by primary key.
		/// 	PrimaryKey, clustered
		/// </summary>
		/// <param name="key">The unique identifier of the entity to retrieve.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public 
		override MeltaRex.NetTiers.Entities.DocumentNote Get(MeltaRex.NetTiers.Entities.DocumentNoteKey key)
		{
			// Forwards to GetByNoteId, so the check is made as "GetByNoteId" rather than under a
			// separate name for Get.
			return GetByNoteId(key.NoteId);
		}
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> items from the datasource using the primary key attribute from the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> class.
		/// 	PrimaryKey, clustered
		/// </summary>
		/// <param name="_noteId">The unique identifier of the entity to retrieve.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentNote GetByNoteId(System.Int32 _noteId)
		{
			SecurityContext.IsAuthorized("GetByNoteId");
		
			DocumentNote tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.GetByNoteId( tm, _noteId);
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> items from the datasource using the primary key attribute from the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> class.
		/// 	PrimaryKey, clustered
		/// </summary>
		/// <param name="_noteId">The unique identifier of the entity to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output parameter) number of items in the datasource.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentNote GetByNoteId(System.Int32 _noteId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNoteId");

			totalCount = -1;
			DocumentNote tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The paging arguments only affect the count that comes back, since at most one
				// row matches the primary key.
				tmp = dataProvider.DocumentNoteProvider.GetByNoteId(tm, _noteId, start, pageLength,out totalCount);
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		#endregion
		
		#region Get All / Pagin and DataReader methods
		
		/// <summary>
		/// 	Gets All <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects
		/// </summary>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		public override TList<MeltaRex.NetTiers.Entities.DocumentNote> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
		
			TList<MeltaRex.NetTiers.Entities.DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.GetAll(tm);
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Gets All <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		///		Table="DocumentNote"
		///			Primary Key(s)
		///				- [PK_DocumentNote] (Clustered) 
		///					Key1 = NoteId 
		///			
		///			Foreign Key(s)
		///				- [FK_DocumentNote_Document] 
		///					Key1 = DocumentId 
		///				- [FK_DocumentNote_User] 
		///					Key1 = UserId 
		///	</remarks>
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentNote> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;
			TList<MeltaRex.NetTiers.Entities.DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}

		/// <summary>
		/// 	Gets a page of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects
		/// </summary>
		public virtual TList<DocumentNote> GetPaged(out int totalCount)
		{
			// Starting at row 0 with int.MaxValue rows returns the whole table in one page. For
			// example, 250 rows come back as one list with totalCount 250.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public virtual TList<DocumentNote> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects
		/// </summary>
		/// <param name="where">The filter to Items from the datasource. May be null.</param>
		/// <param name="orderBy">The order Items are returned. May be null.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of Items to return.</param>
		/// <param name="totalCount">(Output parameter) number of items in the datasource.</param>
		public override TList<DocumentNote> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			totalCount = -1;
			TList<MeltaRex.NetTiers.Entities.DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception err)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}

		#region Get a total of item in the table

		/// <summary>
		/// 	Query a total of records which satisfied the <paramref name="whereClause"/> in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table.
		/// </summary>
		/// <param name="whereClause">The filter to Items from the datasource. May be null.</param>
		/// <param name="totalCount">(Output parameter) number of items in the datasource.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count is obtained by fetching every matching row, so cost grows with the size of
			// the result. The rows themselves are discarded.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// The return value and the out parameter always hold the same number. That number is
			// -1 if the underlying call failed and the policy swallowed the error.
			return totalCount;
		}

		#endregion

		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// 	Finds a row in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table using find condition in SQL string.
		/// </summary>
		/// <param name="whereClause">A formatted string used in the WHERE clause of the SQL SELECT statement</param>
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentNote> Find(string whereClause)
		{
			// The where clause is passed through as text, so the string must already be valid for
			// the provider's SQL dialect.
			SecurityContext.IsAuthorized("Find");
		
			TList<MeltaRex.NetTiers.Entities.DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.Find(tm, whereClause);
			}
			catch(Exception err)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}

		/// <summary>
		/// 	Finds a row in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table using find condition in SQL string.
		/// </summary>
		/// <param name="whereClause">A formatted string used in the WHERE clause of the SQL SELECT statement</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of Items to return.</param>
		/// <param name="count">(Output parameter) number of items in the datasource.</param>
		public override TList<DocumentNote> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			TList<MeltaRex.NetTiers.Entities.DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.Find(tm, whereClause,start, pageLength, out totalCount);
			}
			catch(Exception err)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Finds a row in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table using find condition in SQL string.
		/// </summary>
		public virtual TList<DocumentNote> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The cast picks the string overload. Without it, a bare null would be ambiguous
			// between the string and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}
				
		/// <summary>
		/// 	Finds a row in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table using find condition in SQL string.
		/// </summary>
		public virtual TList<DocumentNote> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// A null sortColumns throws NullReferenceException here, before any authorization
			// check or exception policy runs.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Finds a row in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table using find condition in SQL string.
		/// </summary>
		public virtual TList<DocumentNote> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			TList<MeltaRex.NetTiers.Entities.DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.Find(tm, parameters, orderBy);
			}
			catch(Exception err)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Finds a row in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table using find condition in SQL string.
		/// </summary>
		public virtual TList<DocumentNote> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// A null sortColumns throws NullReferenceException here, outside the exception policy.
			// The count is then never assigned by this overload.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Finds a row in the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> table using find condition in SQL string.
		/// </summary>
		public virtual TList<DocumentNote> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			// Stays -1 when the lookup fails and the error is swallowed.
			count = -1;
			TList<MeltaRex.NetTiers.Entities.DocumentNote> tmp = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.DocumentNoteProvider.Find(tm, parameters, orderBy, start, pageLength, out count);			
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return tmp;
		}


		#endregion		
		
		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(MeltaRex.NetTiers.Entities.DocumentNote entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is touched. An invalid entity throws
			// EntityNotValidException directly, without passing through the exception policy and
			// without a rollback.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			bool result = false;
			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				// The flag is read before ValidateOrCreateTransaction so it reflects only a
				// transaction that already existed on the scope. When it is false, this call
				// opened the transaction and must commit it below. When it is true, the enclosing
				// caller commits.
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.DocumentNoteProvider.Insert(tm, entity);
				// A commit happens only when no transaction existed before this call. A
				// surrounding unit of work keeps control of when its own work is committed.
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err)
			{
				// A rollback also undoes any work an enclosing caller did in the same transaction,
				// not just this insert.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// When the policy returns false, the exception is swallowed and the method returns
				// false. Callers cannot tell that from an ordinary unsuccessful insert.
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return result;
		}

		/// <summary>
		/// 	Inserts a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentNote> Insert(TList<DocumentNote> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			if (!entityCollection.IsValid)
			{
				// A collection is rejected as a whole if any item is invalid. The collected errors
				// from all items go into the exception, and nothing is written.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				// Same ownership rule as the single insert: the commit below only happens when
				// this call created the transaction.
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentNoteProvider.Insert(tm, entityCollection);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			// The same collection instance passed in is returned. It is returned even when the
			// insert failed and the policy swallowed the error.
			return entityCollection;
		}
		
		#endregion
		
		#region UPDATE Methods

		/// <summary>
		/// 	Update an existing row in the datasource with the values of the <paramref name="entity"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(MeltaRex.NetTiers.Entities.DocumentNote entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);

			bool result = false;
			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.DocumentNoteProvider.Update(tm, entity);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return result;
		}

		/// <summary>
		/// 	Updates a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentNote> Update(TList<DocumentNote> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentNoteProvider.Update(tm, entityCollection);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			// The input collection is returned as-is, whether or not the provider update
			// succeeded.
			return entityCollection;
		}

		#endregion
		
		#region SAVE Methods

		/// <summary>
		/// 	Saves all changes to <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object in the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to Save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override MeltaRex.NetTiers.Entities.DocumentNote Save(MeltaRex.NetTiers.Entities.DocumentNote entity)
		{		
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider result is ignored. The method always hands back the entity it was
				// given.
				dataProvider.DocumentNoteProvider.Save(tm, entity);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			// The same instance is returned, so callers see any changes the provider made to it,
			// such as keys it assigned.
			return entity;
		}

		/// <summary>
		/// 	Saves all changes to a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects in the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to Save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentNote> Save(TList<MeltaRex.NetTiers.Entities.DocumentNote> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentNoteProvider.Save(tm, entityCollection);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}

		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object from the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(MeltaRex.NetTiers.Entities.DocumentNote entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Deleting by entity requires the entity to pass validation. Deleting by key does not.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool result = false;
			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.DocumentNoteProvider.Delete(tm, entity);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return result;
		}

		/// <summary>
		/// 	Deletes a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects from the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<MeltaRex.NetTiers.Entities.DocumentNote> Delete(TList<MeltaRex.NetTiers.Entities.DocumentNote> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = true
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentNoteProvider.Delete(tm, entityCollection);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a row from the datasource with the values of the <paramref name="key"/> object.
		/// </summary>
		/// <param name="key">The unique identifier of the entity to delete.</param>
		public bool Delete(MeltaRex.NetTiers.Entities.DocumentNoteKey key)
		{
			// The key overload forwards to the id overload, so it is authorized under "Delete" and
			// uses the same transaction handling.
			return Delete(key.NoteId);
		}

		/// <summary>
		/// 	Deletes a row from the datasource with the values of the <paramref name="_noteId"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _noteId)
		{
			// No validation happens on this path; any id value goes straight to the provider.
			SecurityContext.IsAuthorized("Delete");

			bool result = false;
			bool isTransactionOwner = false;
			TransactionManager tm = null;

			try
			{
				// Ownership works as in the other writes. This call uses the parameterless
				// ValidateOrCreateTransaction instead of the noTranByDefault overload.
				isTransactionOwner = ConnectionScope.Current.HasTransaction; // wrapper context = no true new Transaction created here && noTranByDefault = false (default since we want Delete ALWAYS)
				// The parameterless overload is used here and in DeepSave, whereas other writes
				// pass noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.DocumentNoteProvider.Delete(tm, _noteId);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			// False either when the provider reports nothing deleted or when an error was
			// swallowed by the policy.
			return result;
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// 	Deep Loads the current instance.
		/// </summary>
		/// <param name="_noteId">Unique Id</param>
		/// <param name="deep">A boolean value that determines whether all subcollections within <paramref name="child"/> are loaded.</param>	
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentNote DeepLoadByNoteId(System.Int32 _noteId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Authorization is checked three times on this path: for "DeepLoadByNoteId" here, for
			// "GetByNoteId" inside the lookup, and for "DeepLoad" before children load.
			SecurityContext.IsAuthorized("DeepLoadByNoteId");
		
			DocumentNote returnObj = null;
			bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
		
			// The lookup runs in its own transaction scope handling. A failure swallowed there
			// yields null, and then no deep load is attempted.
			returnObj = GetByNoteId(_noteId);
			
			// A missing note returns null rather than throwing.
			if (returnObj != null) 
				DeepLoad(returnObj, deep, deepLoadType, childTypes);
		
			return returnObj;
		}
						
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object. 
		/// When <paramref name="deep"/> is set to <c>true</c>, all complex properties will be loaded along with all of their recursive descendants set in <see cref="ChildTypes"/>.
		/// </summary>
		/// <param name="entity">DocumentNote object</param>
		/// <remarks>Deep loading is recursive.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentNote entity)
		{
			// With deep false and no child types, only the direct relations selected by
			// IncludeChildren are considered. Nothing is followed recursively.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object. 
		/// When <paramref name="deep"/> is set to <c>true</c>, all complex properties will be loaded along with all of their recursive descendants set in <see cref="ChildTypes"/>.
		/// </summary>
		/// <param name="entity">DocumentNote object</param>
		/// <param name="deep">
		/// A boolean value that determines whether all subcollections within <paramref name="child"/> are loaded.
		/// Pass in <see langword="false"/> to drastically improve performance when the current object contains children objects.
		/// </param>
		/// <remarks>Deep loading is recursive.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentNote entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Loads the <c>IEntity</c> object with criteria based of the child
		/// 	Type property array.
		/// </summary>
		/// <param name="entity">DocumentNote object</param>
		/// <param name="deep">
		/// A boolean value that determines whether all subcollections within <paramref name="child"/> are loaded.
		/// Pass in <see langword="false"/> to drastically improve performance when the current object contains children objects.
		/// </param>	
		/// <param name="deepLoadType">Type of deep load method we will be using for load the object.</param>
		/// <param name="childTypes">Object Property type Array to INCLUDE or EXCLUDE from Load</param>
		/// <remarks>Deep loading is recursive.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentNote entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Deep loads never commit. A failure rolls back the shared transaction as the
				// plain reads do.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The entity is filled in place. Nothing is returned, so a swallowed error leaves
				// the entity partly or not at all loaded, with no signal to the caller.
				dataProvider.DocumentNoteProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}
		}

		/// <summary>
		/// 	Deep Loads a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects with criteria based of the child
		/// 	Type property array.
		/// </summary>
		/// <param name="entityCollection">TList&lt; DocumentNote &gt; object</param>
		/// <param name="deep">
		/// A boolean value that determines whether all subcollections within <paramref name="child"/> are loaded.
		/// Pass in <see langword="false"/> to drastically improve performance when the current object contains children objects.
		/// </param>	
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentNote> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects with criteria based of the child
		/// 	Type property array.
		/// </summary>
		/// <param name="entityCollection">TList&lt; DocumentNote &gt; object</param>
		/// <param name="deep">
		/// A boolean value that determines whether all subcollections within <paramref name="child"/> are loaded.
		/// Pass in <see langword="false"/> to drastically improve performance when the current object contains children objects.
		/// </param>	
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentNote> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects with criteria based of the child
		/// 	Type property array.
		/// </summary>
		/// <param name="entityCollection">TList&lt; DocumentNote &gt; object</param>
		/// <param name="deep">
		/// A boolean value that determines whether all subcollections within <paramref name="child"/> are loaded.
		/// Pass in <see langword="false"/> to drastically improve performance when the current object contains children objects.
		/// </param>	
		/// <param name="deepLoadType">Type of deep load method we will be using for load the objects collection. (See <see cref="DataAccessLayer.DeepLoadType"/> enumeration)</param>	
		/// <param name="childTypes">Type array of Property to Include or Exclude from deep load</param>
		/// <remarks>
		/// The value of the <see cref="DeepLoadType"/> property affects how the process interprets the <see cref="ChildTypes"/> array.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentNote> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The collection's items are filled in place. A swallowed failure can leave some
				// items loaded and others not.
				dataProvider.DocumentNoteProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}
		}
		
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object with criteria based of a child
		/// property array. If <paramref name="deepSaveType"/> is <c>IncludeChildren</c>, DeepSave will
		/// also SAVE all of the complex child properties specified in the <see cref="ChildTypes"/> array, otherwise
		/// those child properties will not be saved with the parent object. 
		/// </summary>
		/// <param name="entity">DocumentNote object to DEEP Save</param>
		/// <returns>
		///		<c>true</c> if deep save succeeded;otherwise, <c>false</c>.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public 
		override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentNote entity)
		{
			// IncludeChildren with an empty type list is passed as the default selection for the
			// deep save.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object with criteria based of a child
		/// property array. If <paramref name="deepSaveType"/> is <c>IncludeChildren</c>, DeepSave will
		/// also SAVE all of the complex child properties specified in the <see cref="ChildTypes"/> array, otherwise
		/// those child properties will not be saved with the parent object. 
		/// </summary>
		/// <param name="entity">DocumentNote object to DEEP Save</param>
		/// <param name="deepSaveType">Either IncludeChildren or ExcludeChildren</param>
		/// <param name="childTypes">Object Property type Array to INCLUDE or EXCLUDE from save</param>
		/// <returns>
		///		<c>true</c> if deep save succeeded;otherwise, <c>false</c>.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public 
		override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentNote entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other writes, no error text is passed to the exception, so the entity's
			// Error must be read separately.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");

			bool result = false;
			bool isTransactionOwner = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// A commit follows only when the save opened its own transaction. Inside an
				// enclosing transaction, the whole graph stays pending until that caller commits.
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = false (default since we want a COMMIT after save)
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The whole object graph is written under one transaction, so a rollback on
				// failure undoes the parent and any saved children together.
				result= dataProvider.DocumentNoteProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}

			// False either when the provider reports failure or when an error was swallowed by the
			// policy.
			return result;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects collection in one pass. 
		/// Explicit transaction handling is required if more than one item is in the collection.
		/// Default Provider, DeepSaveType and Child Types are used in this overload.
		/// </summary>
		/// <param name="entity">DocumentNote objects Collection to DEEP Save</param>
		/// <returns>
		///		<c>true</c> if deep save succeeded;otherwise, <c>false</c>.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentNote> entityCollection)
		{
			// Defaults are IncludeChildren with no child types, matching the single-entity
			// overload.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);	
		}

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> objects collection in one pass. 
		/// Explicit transaction handling is required if more than one item is in the collection.
		/// </summary>
		/// <param name="entity">DocumentNote objects Collection to DEEP Save</param>
		/// <param name="deepSaveType">Specify which properties to SAVE</param>
		/// <param name="childTypes">Type array of Property to Include or Exclude from save</param>
		/// <returns>
		///		<c>true</c> if deep save succeeded;otherwise, <c>false</c>.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public 
		override bool DeepSave(TList<DocumentNote> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// The whole collection is rejected if any item is invalid, before a transaction is
				// opened and with no error text attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			bool isTransactionOwner = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				isTransactionOwner = ConnectionScope.Current.HasTransaction; //wrapper context = no true new Transaction created here && noTranByDefault = false (default since we want a COMMIT after save)
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// All items are saved in one transaction. A failure on any item rolls back the
				// items already saved in this call.
				result = dataProvider.DocumentNoteProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if(!isTransactionOwner)
					if ((tm != null) && (tm.IsOpen)) tm.Commit();
			}
			catch(Exception err) 
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(err, layerExceptionPolicy)) throw;
			}
		
			return result;
		}
		
		#endregion

		#region Data properties
		
		/// <summary>
		/// One static context is shared by every instance and thread using this service. All
		/// authorization checks above go through it by method name.
		/// </summary>
		private static SecurityContext<DocumentNote> securityContext = new SecurityContext<DocumentNote>();
		/// <summary>
		/// This is the policy name handed to DomainUtil.HandleException, whose return value decides
		/// whether each caught exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This is the value passed to ValidateOrCreateTransaction by every read and by most
		/// writes. Changing it changes the transaction behaviour of all of them at once.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion
	} // End Class

} // End namespace
