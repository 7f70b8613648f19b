using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// One database transaction over a connection of its own: BeginTransaction opens the connection and starts
	/// the transaction, Commit or Rollback ends it and closes the connection. The providers run their commands
	/// on <see cref="TransactionObject"/> while the transaction is open.
	/// </summary>
	public class TransactionManager : IDisposable
	{
		private readonly Database database;
		private DbConnection connection;
		private DbTransaction transaction;

		/// <summary>
		/// Creates a transaction manager on the SQL Server database of the connection string; nothing is opened yet.
		/// </summary>
		public TransactionManager(string connectionString)
		{
			this.database = new SqlDatabase(connectionString);
		}

		/// <summary>The database that the transaction runs on.</summary>
		public Database Database
		{
			get { return this.database; }
		}

		/// <summary>The open transaction, or null when none is open.</summary>
		public DbTransaction TransactionObject
		{
			get { return this.transaction; }
		}

		/// <summary>Whether a transaction has begun and is not yet committed or rolled back.</summary>
		public bool IsOpen
		{
			get { return this.transaction != null; }
		}

		public void BeginTransaction()
		{
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public void BeginTransaction(IsolationLevel isolationLevel)
		{
			if (IsOpen)
				throw new InvalidOperationException("The transaction is already open.");

			this.connection = this.database.CreateConnection();
			try
			{
				this.connection.Open();
				this.transaction = this.connection.BeginTransaction(isolationLevel);
			}
			catch
			{
				Close();
				throw;
			}
		}

		public void Commit()
		{
			if (!IsOpen)
				throw new InvalidOperationException("No transaction is open to commit.");
			try
			{
				this.transaction.Commit();
			}
			finally
			{
				Close();
			}
		}

		public void Rollback()
		{
			if (!IsOpen)
				throw new InvalidOperationException("No transaction is open to roll back.");
			try
			{
				this.transaction.Rollback();
			}
			finally
			{
				Close();
			}
		}

		/// <summary>Rolls back a transaction that is still open, and closes the connection.</summary>
		public void Dispose()
		{
			if (IsOpen)
				Rollback();
			else
				Close();
		}

		private void Close()
		{
			if (this.transaction != null)
				this.transaction.Dispose();
			this.transaction = null;
			if (this.connection != null)
				this.connection.Dispose();
			this.connection = null;
		}
	}
}
