#region Using Directives
using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The data provider and the open transaction that the services of one thread share.
	/// </summary>
	[CLSCompliant(true)]
	public class ConnectionScope
	{
		[ThreadStatic]
		private static ConnectionScope current;

		private NetTiersProvider dataProvider;
		private TransactionManager transactionManager;

		/// <summary>
		/// Gets the scope of the current thread.
		/// </summary>
		public static ConnectionScope Current
		{
			get
			{
				if (current == null)
					current = new ConnectionScope();
				return current;
			}
		}

		/// <summary>
		/// Gets or sets the provider that the services use; until one is set, the default provider
		/// of <see cref="DataRepository"/>.
		/// </summary>
		public NetTiersProvider DataProvider
		{
			get { return dataProvider ?? DataRepository.Provider; }
			set { dataProvider = value; }
		}

		/// <summary>
		/// Gets the transaction of this scope, or null.
		/// </summary>
		public TransactionManager TransactionManager
		{
			get { return transactionManager; }
		}

		/// <summary>
		/// Gets whether this scope holds an open transaction.
		/// </summary>
		public bool HasTransaction
		{
			get { return transactionManager != null && transactionManager.IsOpen; }
		}

		/// <summary>
		/// Returns the open transaction of the current scope, beginning one if there is none.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction()
		{
			return ValidateOrCreateTransaction(true);
		}

		/// <summary>
		/// Returns the open transaction of the current scope. When there is none, a new one is begun
		/// if <paramref name="createTransaction"/> is true, and null is returned otherwise.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction(bool createTransaction)
		{
			ConnectionScope scope = Current;
			if (!scope.HasTransaction)
			{
				scope.transactionManager = null;
				if (createTransaction)
				{
					TransactionManager tm = scope.DataProvider.CreateTransaction();
					tm.BeginTransaction();
					scope.transactionManager = tm;
				}
			}
			return scope.transactionManager;
		}
	}
}
