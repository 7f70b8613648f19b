/*
 * Creates a document manager and a transaction for the session, registers the transaction with the
 * manager, then starts and commits it. A deadlock or timeout reruns the whole sequence; any other
 * exception is rethrown.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.A_Template
{
	class DomainSqlTrans
	{
	    private readonly SessionBase _session;

        public DomainSqlTrans(SessionBase session)
        {
            _session = session;
        }

        internal void Execute()
        {
            var bl = new BLDocumentManager(_session);
            var tr = new Transaction(_session);
            bl.RegisterTransaction(tr);

            try
            {
                tr.Start_Transaction();
                tr.Commit_Transaction();
            }
            catch (Exception ex)
            {
                // A retry calls Execute again, so it builds a fresh manager and transaction rather
                // than reusing the failed ones.
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                    Execute();
                else
                    throw;
            }
        }
    }
}
