/*
 * Runs each BulkEmailProfile operation inside its own transaction. Every method creates a
 * transaction manager from DataRepository.Provider and begins it, passes it to each provider call,
 * and commits at the end. The using block disposes the manager afterwards. Deleting a profile
 * first clears HtmlDocumentTemplateId on the profile's templates and saves them, all in the same
 * transaction. The name check reuses GetAllWithTransaction and then filters in memory.
 */
using System;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The class that defines the service layer for the BulkEmailProfile business entity.
	/// </summary>
	[CLSCompliant(true)]
	public class BulkEmailProfileService : BulkEmailProfileServiceBase
	{
		public void InsertWithTransaction(Entities.BulkEmailProfile profile)
		{
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				// A false result from Insert rolls back instead of committing. An exception skips
				// both calls.
				if (!DataRepository.BulkEmailProfileProvider.Insert(transactionManager,profile))
					transactionManager.Rollback();
				else
					transactionManager.Commit();
			}
		}
		
		public Entities.TList<Entities.BulkEmailProfile> GetAllWithTransaction()
		{
			// This empty list is replaced by the result of GetAll before it is returned.
			Entities.TList<Entities.BulkEmailProfile> bulkEmailProfiles = new Entities.TList<Entities.BulkEmailProfile>();
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				bulkEmailProfiles = DataRepository.BulkEmailProfileProvider.GetAll(transactionManager);
     			transactionManager.Commit();
			}
     		return bulkEmailProfiles;
		}
		
		public void DeleteWithTransaction(short profileId)
		{
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				Entities.TList<Entities.BulkEmailTemplate> bulkEmailTemplates = DataRepository.BulkEmailTemplateProvider.GetByEmailProfileId(transactionManager, profileId);
				// The templates are updated and saved before the profile is deleted. If any step
				// throws, Commit is never reached.
				bulkEmailTemplates.ForEach(delegate(Entities.BulkEmailTemplate bulkEmailTemplate) { bulkEmailTemplate.HtmlDocumentTemplateId=null; });
				DataRepository.BulkEmailTemplateProvider.Save(transactionManager, bulkEmailTemplates);
				DataRepository.BulkEmailProfileProvider.Delete(transactionManager,profileId);
				transactionManager.Commit();
			}
			
		}
		
		public void SaveWithTransaction(Entities.BulkEmailProfile profile)
		{
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				DataRepository.BulkEmailProfileProvider.Save(transactionManager,profile);
				transactionManager.Commit();
			}
		}
		
		public bool CheckIfNameAlreadyExistsWithTransaction(string name)
		{	
			// Every call loads all profiles in a separate transaction. The == comparison is
			// ordinal and case-sensitive, so "Promo" does not match "promo".
			Entities.TList<Entities.BulkEmailProfile> allBulkEmailProfiles = GetAllWithTransaction();
			if(allBulkEmailProfiles.Exists(delegate(Entities.BulkEmailProfile val) { return val.Name == name; }))
				return true;
			return false;
		}
	}
}
