/*
 * Wraps single data-provider calls for external data sources in their own transactions. Each get,
 * delete, save and insert method asks the provider for a transaction manager, begins a
 * transaction, makes one call on the external data source provider, and commits before the using
 * block disposes the manager. The name check opens no transaction of its own: it loads the full
 * list through the get-all method and then searches that list in memory.
 */
using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;


namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the MeltaRex.NetTiers.Services.ExternalDataSourceService class.
	/// </summary>
	[CLSCompliant(true)]
	public class ExternalDataSourceService : ExternalDataSourceServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceService"/> class.
		/// </summary>
		public ExternalDataSourceService() : base() {}

		#endregion Constructors


		/// <summary>
		/// Gets an ExternalDataSource object from the DataSource based on its name.
		/// </summary>
		/// <param name="externalDataSouceName">Name</param>
		/// <returns>Returns an ExternalDataSource object.</returns>
		public ExternalDataSource GetByNameWithTransaction(string externalDataSouceName)
		{
			ExternalDataSource _externalDataSource;
			// The using block disposes the manager after the commit, and also when the provider
			// call throws before reaching it.
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				// The fetched entity is kept in a local so it can be returned after the
				// transaction has been committed and disposed.
				_externalDataSource = DataRepository.Provider.ExternalDataSourceProvider.GetByName(externalDataSouceName);
				transactionManager.Commit();
			}
			return _externalDataSource;
		}

		public TList<ExternalDataSource> GetAllWithTransaction()
		{
			TList<ExternalDataSource> dataSourceList;
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				dataSourceList = DataRepository.Provider.ExternalDataSourceProvider.GetAll();
				transactionManager.Commit();
			}
			return dataSourceList;
		}

		/// <summary>
		/// Takes the key as a short and passes it unchanged to the provider's delete.
		/// </summary>
		public void DeleteWithTransaction(short id)
		{
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				DataRepository.Provider.ExternalDataSourceProvider.Delete(id);
				transactionManager.Commit();
			}
		}

		public void SaveWithTransaction(ExternalDataSource externalDatasource)
		{
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				DataRepository.Provider.ExternalDataSourceProvider.Save(externalDatasource);
				transactionManager.Commit();
			}
		}

		public void InsertWithTransaction(ExternalDataSource dataSource)
		{
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				DataRepository.Provider.ExternalDataSourceProvider.Insert(dataSource);
				transactionManager.Commit();
			}
		}

		public bool CheckIfNameAlreadyExistsWithTransaction(string name)
		{
			TList<ExternalDataSource> dataSourceList = this.GetAllWithTransaction();
			// The names are compared in memory with string ==, which is an exact, case-sensitive
			// match. A null name matches an entity whose Name is null, and an empty list gives
			// false.
			if (dataSourceList.Exists(val => val.Name == name))
				return true;
			else
				return false;
		}
}
}
