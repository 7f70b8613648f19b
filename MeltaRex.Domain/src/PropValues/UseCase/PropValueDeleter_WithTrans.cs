/*
 * Deletes one property value by id, then writes a user-log entry for the delete before committing
 * the transaction it started. A failed delete throws, and the catch rolls back before rethrowing.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropValues.UseCase
{
    public class PropValueDeleter_WithTrans
    {
        private readonly SessionBase _conn;        
        int _valueId;

        public PropValueDeleter_WithTrans(SessionBase session, int valueID)
        {
            _conn = session;
            _valueId = valueID;
        }        

        /// <summary>
        /// An invalid id rolls the transaction back and returns. A deadlock or timeout retries the
        /// whole delete with no limit.
        /// </summary>
        public void Execute()
        {
            var blDocumentManager = new BLDocumentManager(_conn);
            var trans = new Transaction(_conn);
            // The manager is given the transaction before it starts, so the delete done through
            // its IO manager belongs to that transaction.
            blDocumentManager.RegisterTransaction(trans);
            try
            {
                trans.Start_Transaction();
                if (!InvalidValueConsts.IsValid_ID_Int64(_valueId))
                {
                    trans.RollBackTransaction();
                    return;
                }
                // A false result becomes an exception, so the catch rolls back and rethrows it
                // unless it counts as a deadlock or timeout.
                if (
                    !blDocumentManager._IO_Manager.Delete_Document_Property_Value(
                        _valueId))
                    throw new Exception("Delete_Document_Property_Value");

                //Log the event
                var logger = new UserLogInserter(_conn,
                                                 _valueId,
                                                 UserLogObjectTypeEnumList.Property_Value,
                                                 UserLogOperationTypeEnumList.Delete,
                                                 _valueId.ToString(),
                                                 _conn.Current_User_ID, _valueId.ToString());
                // The log entry is written only after the delete succeeded, and the value id
                // serves as the object id and both text fields.
                logger.Execute();

                trans.Commit_Transaction();
            }
            catch (Exception ex)
            {
                // The started transaction is rolled back first, so ex is what is judged.
                trans.RollBackTransaction_IgnoringFailure();
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                {
                    // Each retry builds a new manager and transaction, so nothing from the failed
                    // attempt is reused.
                    this.Execute();
                    return;
                }
                throw;
            }
        }
    }
}
