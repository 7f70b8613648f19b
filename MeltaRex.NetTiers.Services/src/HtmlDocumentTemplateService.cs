/*
 * Wraps calls to the HtmlDocumentTemplate data provider so each runs between opening a transaction
 * manager from DataRepository.Provider, beginning a transaction and committing it, with the
 * manager disposed when the using block ends. The read methods return the provider's result
 * unchanged, and the name check builds on GetAllWithTransaction by filtering the returned list in
 * memory.
 */
using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Services
{
    /// <summary>
    /// The HtmlDocumentTemplate service layer.
    /// </summary>
    /// <remarks>    
    /// All custom Service Layer logic should be added to this class.
    /// </remarks>
	[CLSCompliant(true)]
	public class HtmlDocumentTemplateService : HtmlDocumentTemplateServiceBase
	{
		public HtmlDocumentTemplateService()
		{
		}

        #region Facade
        public TList<HtmlDocumentTemplate> GetAllWithTransaction()
        {
            TList<HtmlDocumentTemplate> htmlTemplate = new TList<HtmlDocumentTemplate>();
            // The using block disposes the manager even when the provider call or Commit throws,
            // and Commit is reached only if the provider call returns normally.
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();
                // The manager is passed to GetAll here, so this read is given the transaction that
                // was just begun.
                htmlTemplate = DataRepository.Provider.HtmlDocumentTemplateProvider.GetAll(transactionManager);
                transactionManager.Commit();
            }
            return htmlTemplate;
        }

        public void InsertWithTransaction(HtmlDocumentTemplate template)
        {
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();
                DataRepository.Provider.HtmlDocumentTemplateProvider.Insert(template);
                transactionManager.Commit();
            }

        }

        /// <summary>
        /// The key is an Int16, so ids outside -32768 to 32767 cannot be passed.
        /// </summary>
        public void DeleteWithTransaction(System.Int16 id)
        {
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();
                DataRepository.Provider.HtmlDocumentTemplateProvider.Delete(id);
                transactionManager.Commit();
            }

        }

        public void SaveWithTransaction(HtmlDocumentTemplate template)
        {
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();
                DataRepository.Provider.HtmlDocumentTemplateProvider.Save(template);
                transactionManager.Commit();
            }

        }
        
        public HtmlDocumentTemplate GetByIdWithTransaction(System.Int16 _id)
        {
            // The null start value is replaced by whatever GetById returns, and that value is
            // handed back as is.
            HtmlDocumentTemplate template = null;
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();
                template = DataRepository.Provider.HtmlDocumentTemplateProvider.GetById(_id);
                transactionManager.Commit();
            }
            return template;
        }
        
        /// <summary>
        /// check if an HtmlTemplate is already saved with the given name
        /// </summary>
        /// <param name="name"></param>
        /// <returns>bool</returns>
        public bool CheckIfNameAlreadyExistsWithTransaction(string name)
        {
            // Every saved template is loaded and scanned in memory, so the cost of this check
            // grows with the number of rows.
            TList<HtmlDocumentTemplate> htmlTemplatesList = GetAllWithTransaction();//fetch all saved template
            // String == compares ordinally and is case-sensitive: a saved "Invoice" does not match
            // a requested "invoice", and an empty list always yields false.
            bool isExist = htmlTemplatesList.Exists(delegate(HtmlDocumentTemplate val) { return val.Name == name; });
            if (isExist)
            {
                //a template already exist with the provided name.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gets a template using the name of the template
        /// </summary>
        /// <param name="htmlTemplateName"></param>
        /// <returns>MeltaRex.NetTiers.Entities.HtmlDocumentTemplate</returns>
        public HtmlDocumentTemplate GetByNameWithTransaction(string htmlTemplateName)
        {
            HtmlDocumentTemplate template = null;
            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();
                // The lookup by name is left entirely to the provider's GetByName, and its result
                // is returned without further checks.
                template= DataRepository.Provider.HtmlDocumentTemplateProvider.GetByName(htmlTemplateName);
                transactionManager.Commit();
            }
            return template;
        }
        
        #endregion
	}
}
