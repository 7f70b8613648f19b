using System;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="IoViewUserLogProviderBase"/> implementation.
	/// It reads the rows of the view IO_View_User_Log, which has no key: by a where clause, or by a filter.
	///</summary>
	public abstract class IoViewUserLogProviderBaseCore
	{
		#region Events

		/// <summary>Raised before a command of this provider runs.</summary>
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>Raised after a command of this provider has run.</summary>
		public event EventHandler<CommandEventArgs> DataRequested;

		protected virtual void OnDataRequesting(CommandEventArgs e)
		{
			EventHandler<CommandEventArgs> handler = DataRequesting;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnDataRequested(CommandEventArgs e)
		{
			EventHandler<CommandEventArgs> handler = DataRequested;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Get

		/// <summary>Gets all the rows of the view.</summary>
		public VList<IoViewUserLog> GetAll(TransactionManager transactionManager)
		{
			int count;
			return Get(transactionManager, null, null, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the rows that match the where clause, sorted by orderBy.</summary>
		public VList<IoViewUserLog> Get(TransactionManager transactionManager, string whereClause, string orderBy)
		{
			int count;
			return Get(transactionManager, whereClause, orderBy, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets the page of index start, pageLength rows long, of the rows that match the where clause, sorted by
		/// orderBy; count is the number of all rows that match.
		/// </summary>
		public abstract VList<IoViewUserLog> Get(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>Gets the rows that match the filter, sorted by orderBy.</summary>
		public VList<IoViewUserLog> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy)
		{
			int count;
			return Find(transactionManager, parameters, orderBy, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets the rows that match the filter, sorted by orderBy, from row start on and at most pageLength of them;
		/// count is the number of all rows that match.
		/// </summary>
		public abstract VList<IoViewUserLog> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="IoViewUserLog"/> objects of the reader's rows, at most pageLength of them from row
		/// start on; the reader's columns are in the order of <see cref="IoViewUserLogColumn"/>.
		/// </summary>
		public static VList<IoViewUserLog> Fill(IDataReader reader, VList<IoViewUserLog> rows, int start, int pageLength)
		{
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
			}

			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				IoViewUserLog c = new IoViewUserLog();
				c.SuppressEntityEvents = true;
				c.UserId = (System.Int16)reader[(int)IoViewUserLogColumn.UserId];
				c.LogDateTime = reader.IsDBNull((int)IoViewUserLogColumn.LogDateTime) ? (System.DateTime?)null : (System.DateTime)reader[(int)IoViewUserLogColumn.LogDateTime];
				c.ObjectId = reader.IsDBNull((int)IoViewUserLogColumn.ObjectId) ? (System.Int32?)null : (System.Int32)reader[(int)IoViewUserLogColumn.ObjectId];
				c.ObjectType = reader.IsDBNull((int)IoViewUserLogColumn.ObjectType) ? null : (System.String)reader[(int)IoViewUserLogColumn.ObjectType];
				c.OperationType = reader.IsDBNull((int)IoViewUserLogColumn.OperationType) ? null : (System.String)reader[(int)IoViewUserLogColumn.OperationType];
				c.ValueFrom = reader.IsDBNull((int)IoViewUserLogColumn.ValueFrom) ? null : (System.String)reader[(int)IoViewUserLogColumn.ValueFrom];
				c.ValueTo = reader.IsDBNull((int)IoViewUserLogColumn.ValueTo) ? null : (System.String)reader[(int)IoViewUserLogColumn.ValueTo];
				c.LogId = (System.Int32)reader[(int)IoViewUserLogColumn.LogId];
				c.OperationTypeEnumId = reader.IsDBNull((int)IoViewUserLogColumn.OperationTypeEnumId) ? (System.Byte?)null : (System.Byte)reader[(int)IoViewUserLogColumn.OperationTypeEnumId];
				c.ObjectTypeEnumId = reader.IsDBNull((int)IoViewUserLogColumn.ObjectTypeEnumId) ? (System.Byte?)null : (System.Byte)reader[(int)IoViewUserLogColumn.ObjectTypeEnumId];
				c.Details = reader.IsDBNull((int)IoViewUserLogColumn.Details) ? null : (System.String)reader[(int)IoViewUserLogColumn.Details];
				c.UserLoginName = (System.String)reader[(int)IoViewUserLogColumn.UserLoginName];
				c.LegacyId = (System.Int32)reader[(int)IoViewUserLogColumn.LegacyId];
				c.AcceptChanges();
				c.SuppressEntityEvents = false;
				rows.Add(c);
			}
			return rows;
		}

		#endregion
	} // end class
} // end namespace
