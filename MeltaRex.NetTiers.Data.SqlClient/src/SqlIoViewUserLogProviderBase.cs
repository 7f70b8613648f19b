using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the <see cref="IoViewUserLogProviderBase"/>: each method runs the command of its name
	/// (<see cref="StoredProcedureProvider"/>) on the database of the connection string.
	/// </summary>
	public abstract class SqlIoViewUserLogProviderBase : IoViewUserLogProviderBase
	{
		#region Private Members

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion

		#region Public Properties

		/// <summary>Gets or sets the connection string.</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>Gets or sets whether the commands are stored procedures, or else embedded queries.</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>Gets or sets the invariant name of the ADO.NET provider.</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion

		#region Constructors

		/// <summary>Creates a new <see cref="SqlIoViewUserLogProviderBase"/> instance.</summary>
		public SqlIoViewUserLogProviderBase()
		{
		}

		/// <summary>Creates a new <see cref="SqlIoViewUserLogProviderBase"/> instance.</summary>
		/// <param name="connectionString">The connection string of the database.</param>
		/// <param name="useStoredProcedure">Whether the commands are stored procedures, or else embedded queries.</param>
		/// <param name="providerInvariantName">The invariant name of the ADO.NET provider.</param>
		public SqlIoViewUserLogProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Get and Find

		/// <summary>Gets the page of index start, pageLength rows long, of the rows that match the where clause, sorted by orderBy.</summary>
		public override VList<IoViewUserLog> Get(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.IO_View_User_Log_Get", _useStoredProcedure);

			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			VList<IoViewUserLog> rows = new VList<IoViewUserLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Get", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Get", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows that match the filter, sorted by orderBy, from row start on and at most pageLength of them.</summary>
		public override VList<IoViewUserLog> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = parameters == null ? new SqlFilterParameterCollection() : parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.IO_View_User_Log_Find_Dynamic", typeof(IoViewUserLogColumn), sqlParams, orderBy, start, pageLength);

			foreach (SqlFilterParameter param in sqlParams)
			{
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			IDataReader reader = null;
			VList<IoViewUserLog> rows = new VList<IoViewUserLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		#endregion
	} // end class
} // end namespace
