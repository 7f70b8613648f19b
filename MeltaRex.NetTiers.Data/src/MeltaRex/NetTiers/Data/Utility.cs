/*
 * Each kind of execution (reader, non-query, data set) has a transaction manager overload and a
 * plain database overload. The manager overload runs the command on its Database, inside its
 * TransactionObject while the manager is open, and otherwise hands off to the plain overload.
 */
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// Runs the providers' commands: in the transaction of a transaction manager when one is open, else on the
	/// database by itself.
	/// </summary>
	public static class Utility
	{
		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand command)
		{
			// transactionManager must not be null; when it is closed, the command runs on its own
			// connection with no transaction.
			if (!transactionManager.IsOpen)
				return ExecuteReader(transactionManager.Database, command);
			// Passing the transaction object enlists the command in the open transaction, so it
			// commits or rolls back with the rest.
			return transactionManager.Database.ExecuteReader(command, transactionManager.TransactionObject);
		}

		public static IDataReader ExecuteReader(Database database, DbCommand command)
		{
			return database.ExecuteReader(command);
		}

		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand command)
		{
			if (!transactionManager.IsOpen)
				return ExecuteNonQuery(transactionManager.Database, command);
			return transactionManager.Database.ExecuteNonQuery(command, transactionManager.TransactionObject);
		}

		public static int ExecuteNonQuery(Database database, DbCommand command)
		{
			return database.ExecuteNonQuery(command);
		}

		public static DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand command)
		{
			if (!transactionManager.IsOpen)
				return ExecuteDataSet(transactionManager.Database, command);
			return transactionManager.Database.ExecuteDataSet(command, transactionManager.TransactionObject);
		}

		public static DataSet ExecuteDataSet(Database database, DbCommand command)
		{
			return database.ExecuteDataSet(command);
		}
	}
}
