// Stand-in for Microsoft Enterprise Library's Data Access block: Database, the base of SqlDatabase.
// It holds only the members that the project calls, and does their work through ADO.NET.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A database reached through one connection string: it builds commands and their parameters, and runs
	/// them on a connection of its own or on the connection of a given transaction.
	/// </summary>
	public abstract class Database
	{
		private static readonly Dictionary<string, DbParameter[]> discoveredParameters = new Dictionary<string, DbParameter[]>();

		private readonly string connectionString;
		private readonly DbProviderFactory factory;

		protected Database(string connectionString, DbProviderFactory factory)
		{
			if (string.IsNullOrEmpty(connectionString)) throw new ArgumentException("The connection string is empty.", "connectionString");
			if (factory == null) throw new ArgumentNullException("factory");
			this.connectionString = connectionString;
			this.factory = factory;
		}

		public string ConnectionString
		{
			get { return connectionString; }
		}

		/// <summary>A new, closed connection to this database.</summary>
		public DbConnection CreateConnection()
		{
			DbConnection connection = factory.CreateConnection();
			connection.ConnectionString = connectionString;
			return connection;
		}

		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return CreateCommand(CommandType.StoredProcedure, storedProcedureName);
		}

		public DbCommand GetSqlStringCommand(string query)
		{
			return CreateCommand(CommandType.Text, query);
		}

		#region Parameters

		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
		}

		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
		}

		public void SetParameterValue(DbCommand command, string parameterName, object value)
		{
			// Names are used exactly as given in this stub, here and in AddParameter and
			// GetParameterValue. Enterprise Library's SqlDatabase passes them through
			// BuildParameterName, which adds a missing leading "@", so "Id" and "@Id" are one
			// parameter there but not here.
			command.Parameters[parameterName].Value = value ?? DBNull.Value;
		}

		public object GetParameterValue(DbCommand command, string name)
		{
			return command.Parameters[name].Value;
		}

		private static void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = direction;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		/// <summary>Fills the command with the parameters that the stored procedure declares.</summary>
		protected abstract void DeriveParameters(DbCommand discoveryCommand);

		/// <summary>
		/// A stored-procedure command whose parameters, found once per procedure and kept, take the given values
		/// in the order that the procedure declares them.
		/// </summary>
		private DbCommand GetStoredProcCommand(string storedProcedureName, object[] parameterValues)
		{
			DbCommand command = GetStoredProcCommand(storedProcedureName);
			if (parameterValues == null || parameterValues.Length == 0)
				return command;

			DbParameter[] parameters;
			string key = connectionString + ":" + storedProcedureName;
			lock (discoveredParameters)
			{
				if (!discoveredParameters.TryGetValue(key, out parameters))
				{
					using (DbConnection connection = CreateConnection())
					{
						connection.Open();
						DbCommand discovery = connection.CreateCommand();
						discovery.CommandType = CommandType.StoredProcedure;
						discovery.CommandText = storedProcedureName;
						DeriveParameters(discovery);
						parameters = new DbParameter[discovery.Parameters.Count];
						discovery.Parameters.CopyTo(parameters, 0);
						discovery.Parameters.Clear();
					}
					discoveredParameters[key] = parameters;
				}
			}

			int valueIndex = 0;
			foreach (DbParameter discovered in parameters)
			{
				DbParameter parameter = (DbParameter)((ICloneable)discovered).Clone();
				if (parameter.Direction != ParameterDirection.ReturnValue)
				{
					if (valueIndex >= parameterValues.Length)
						throw new InvalidOperationException("The stored procedure " + storedProcedureName + " takes more parameters than the " + parameterValues.Length + " values given.");
					parameter.Value = parameterValues[valueIndex++] ?? DBNull.Value;
				}
				command.Parameters.Add(parameter);
			}
			if (valueIndex != parameterValues.Length)
				throw new InvalidOperationException("The stored procedure " + storedProcedureName + " takes " + valueIndex + " parameters, not " + parameterValues.Length + ".");
			return command;
		}

		private DbCommand CreateCommand(CommandType commandType, string commandText)
		{
			DbCommand command = factory.CreateCommand();
			command.CommandType = commandType;
			command.CommandText = commandText;
			return command;
		}

		#endregion

		#region Running commands

		/// <summary>Runs the work on a new connection, closed afterwards.</summary>
		private T Run<T>(DbCommand command, Func<DbCommand, T> work)
		{
			// This stub always opens a new connection; Enterprise Library's Database reuses one
			// connection per database inside an ambient System.Transactions transaction.
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				command.Connection = connection;
				return work(command);
			}
		}

		/// <summary>Runs the work on the connection of the transaction, left open.</summary>
		private static T Run<T>(DbCommand command, DbTransaction transaction, Func<DbCommand, T> work)
		{
			if (transaction == null) throw new ArgumentNullException("transaction");
			command.Connection = transaction.Connection;
			command.Transaction = transaction;
			return work(command);
		}

		private DataSet Fill(DbCommand command)
		{
			using (DbDataAdapter adapter = factory.CreateDataAdapter())
			{
				adapter.SelectCommand = command;
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet);
				return dataSet;
			}
		}

		public int ExecuteNonQuery(DbCommand command)
		{
			return Run(command, c => c.ExecuteNonQuery());
		}

		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			return Run(command, transaction, c => c.ExecuteNonQuery());
		}

		public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText));
		}

		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText), transaction);
		}

		/// <summary>A reader that closes its own connection when it is closed.</summary>
		public IDataReader ExecuteReader(DbCommand command)
		{
			DbConnection connection = CreateConnection();
			try
			{
				connection.Open();
				command.Connection = connection;
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			return Run(command, transaction, c => (IDataReader)c.ExecuteReader());
		}

		public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText));
		}

		public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText), transaction);
		}

		public DataSet ExecuteDataSet(DbCommand command)
		{
			return Run(command, Fill);
		}

		public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
		{
			return Run(command, transaction, Fill);
		}

		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText));
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText), transaction);
		}

		public object ExecuteScalar(DbCommand command)
		{
			return Run(command, c => c.ExecuteScalar());
		}

		public object ExecuteScalar(DbCommand command, DbTransaction transaction)
		{
			return Run(command, transaction, c => c.ExecuteScalar());
		}

		public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(GetStoredProcCommand(storedProcedureName, parameterValues));
		}

		public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
		}

		public object ExecuteScalar(CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText));
		}

		public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText), transaction);
		}

		#endregion
	}
}
