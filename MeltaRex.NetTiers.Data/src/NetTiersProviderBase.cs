using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The settings and the raw commands of a data provider; <see cref="NetTiersProvider"/> adds the entity
	/// providers.
	/// </summary>
	public abstract class NetTiersProviderBase : ProviderBase
	{
		private LoadPolicy currentLoadPolicy = LoadPolicy.PreserveChanges;

		/// <summary>
		/// Reads the settings: enableEntityTracking ("true" or "false") and entityCreationalFactoryType, the full
		/// name of the entity factory, with which the providers create the entities that they read.
		/// </summary>
		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name, config);

			string enableEntityTracking = config["enableEntityTracking"];
			if (!string.IsNullOrEmpty(enableEntityTracking))
				EnableEntityTracking = Convert.ToBoolean(enableEntityTracking);

			string factoryTypeName = config["entityCreationalFactoryType"];
			if (!string.IsNullOrEmpty(factoryTypeName))
			{
				Type factoryType = typeof(IEntity).Assembly.GetType(factoryTypeName) ?? Type.GetType(factoryTypeName);
				if (factoryType == null)
					throw new ProviderException("Unknown entityCreationalFactoryType " + factoryTypeName);
				EntityCreationalFactoryType = factoryType;
			}
		}

		/// <summary>Whether the entities read are kept, by key, by the entity manager.</summary>
		public bool EnableEntityTracking { get; set; }

		/// <summary>The entity factory, or null when the providers create the entities themselves.</summary>
		public Type EntityCreationalFactoryType { get; set; }

		/// <summary>Whether the providers create the entities through <see cref="EntityCreationalFactoryType"/>.</summary>
		public bool UseEntityFactory
		{
			get { return EntityCreationalFactoryType != null; }
		}

		/// <summary>Whether reading a row overwrites a tracked entity that has changes of its own.</summary>
		public LoadPolicy CurrentLoadPolicy
		{
			get { return this.currentLoadPolicy; }
			set { this.currentLoadPolicy = value; }
		}

		public abstract bool IsTransactionSupported { get; }

		/// <summary>A new transaction manager on this provider's database; the transaction is not begun yet.</summary>
		public abstract TransactionManager CreateTransaction();

		public abstract int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract void ExecuteNonQuery(DbCommand commandWrapper);
		public abstract void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract int ExecuteNonQuery(CommandType commandType, string commandText);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(CommandType commandType, string commandText);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(CommandType commandType, string commandText);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract object ExecuteScalar(string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(DbCommand commandWrapper);
		public abstract object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract object ExecuteScalar(CommandType commandType, string commandText);
		public abstract object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText);
	}
}
