using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Use this class to create custom service methods against the BulkEmailTemplateService.
	///</summary>
	[CLSCompliant(true)]
	public class BulkEmailTemplateService : BulkEmailTemplateServiceBase
	{
		/// <summary>
		/// Gets all rows from the datasource, with transaction object
		/// </summary>
		/// <returns>Returns all rows from the data source</returns>
		public TList<MeltaRex.NetTiers.Entities.BulkEmailTemplate> GetAllWithTransaction()
		{
			TList<MeltaRex.NetTiers.Entities.BulkEmailTemplate> entityList = new TList<MeltaRex.NetTiers.Entities.BulkEmailTemplate>();
			// If any call inside throws, Commit is skipped and the transaction manager is disposed
			// uncommitted, so the operation never leaves a half-applied change.
			using (TransactionManager transactionManager = MeltaRex.NetTiers.Data.DataRepository.Provider.CreateTransaction())
			{
				// The transaction must be begun before the provider call, because every provider
				// call here takes the transaction manager and runs inside it.
				transactionManager.BeginTransaction();
				entityList = MeltaRex.NetTiers.Data.DataRepository.Provider.BulkEmailTemplateProvider.GetAll(transactionManager);
				transactionManager.Commit();
			}

			return entityList;
		}

		/// <summary>
		/// Inserts a new active BulkEmailTemplate with the given name, with transaction object
		/// </summary>
		/// <returns>Returns true if the insert succeeded</returns>
		public bool InsertTemplateWithTransaction(string name)
		{
			bool result = false;
			using (TransactionManager transactionManager = MeltaRex.NetTiers.Data.DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				// The new template gets the given name, empty strings for the next two fields,
				// null for the fourth and sixth, and true for the fifth, which marks it active.
				result = MeltaRex.NetTiers.Data.DataRepository.Provider.BulkEmailTemplateProvider.Insert(transactionManager, MeltaRex.NetTiers.Services.BulkEmailTemplateService.CreateBulkEmailTemplate(name,
																																			   string.Empty,
																																			   string.Empty,
																																			   null,
																																			   true,
																																			   null));
				transactionManager.Commit();
			}

			return result;
		}

		/// <summary>
		/// Save BulkEmailTemplate, with transaction object
		/// </summary>
		public void SaveTemplateWithTransaction(MeltaRex.NetTiers.Entities.BulkEmailTemplate template)
		{
			using (TransactionManager transactionManager = MeltaRex.NetTiers.Data.DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				MeltaRex.NetTiers.Data.DataRepository.Provider.BulkEmailTemplateProvider.Save(transactionManager, template);
				transactionManager.Commit();
			}
		}

		/// <summary>
		/// Delete BulkEmailTemplate, with transaction object
		/// </summary>
		/// <param name="template">BulkEmailTemplate to delete</param>
		public void DeleteTemplateWithTransaction(BulkEmailTemplate template)
		{
			using (TransactionManager transactionManager = MeltaRex.NetTiers.Data.DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				MeltaRex.NetTiers.Data.DataRepository.Provider.BulkEmailTemplateProvider.Delete(transactionManager, template);
				transactionManager.Commit();
			}
		}

		/// <summary>
		/// Gets a BulkEmailTemplate by its id, with transaction object
		/// </summary>
		/// <param name="templateId">Id of the template</param>
		/// <returns>Returns the matching BulkEmailTemplate</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetByTemplateIdWithTransaction(short templateId)
		{
			// Stays null unless GetById sets it, so callers should be ready for null when no
			// template has this id.
			MeltaRex.NetTiers.Entities.BulkEmailTemplate entity = null;
			using (TransactionManager transactionManager = MeltaRex.NetTiers.Data.DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				entity = MeltaRex.NetTiers.Data.DataRepository.Provider.BulkEmailTemplateProvider.GetById(transactionManager, templateId);
				transactionManager.Commit();
			}

			return entity;
		}

		/// <summary>
		/// Checks whether a BulkEmailTemplate with the given name already exists
		/// </summary>
		/// <param name="name">Template name to look for</param>
		public bool CheckIfNameAlreadyExistsWithTransaction(string name)
		{
			// Each call opens and commits its own transaction, so the name check and any later
			// insert do not share one.
			TList<BulkEmailTemplate> templates = GetAllWithTransaction();
			// The comparison uses string ==, which is ordinal and case-sensitive, so "Welcome" and
			// "welcome" count as different names. A null name matches only templates whose Name is
			// null. Every row is loaded to test one name.
			if (templates.Exists(val => val.Name == name))
			{
				return true;
			}

			return false;
		}
	}
}
