/*
 * Deletes one document group node icon row by node id, inside a provider transaction that is
 * created, begun, used for the delete and then committed.
 */
#region namespaces

using System.Web;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	public partial class DocumentGroupNodeIconService
	{
        public void DeleteWithTransaction ( int nodeId )
        {
            using ( TransactionManager tran = DataRepository.Provider.CreateTransaction() )
            {
                tran.BeginTransaction();

                DataRepository.Provider.DocumentGroupNodeIconProvider.Delete( tran, nodeId );

                // Commit is reached only if Delete returns without throwing, and the using block
                // disposes the transaction either way.
                tran.Commit();
            }
        }
	} // end class
} // end namespace
