/*
 * Cancels data engines for a given data-access command id. Each call builds a new data-layer
 * manager from the session's factory and formatted connection string, keeps it in _IO_Manager, and
 * forwards the integer id to it.
 */
using MeltaRex.Domain.Context;
using MeltaRex.DataInterface.Managers;

namespace MeltaRex.Domain.Managers
{
    public class BLCancelDaProcess
    {
        #region Private Fields

        private BLFactory _Factory;

        private IDAManager _IO_Manager ;

        #endregion Private Fields

        #region Public Methods



        public void CancelDADataEnginesByDataAccessCommand(SessionBase session, int dataCommandEnumId)
        {
            _IO_Manager = session.Factory.Create_Instance_IDA_IO_Manager(session.FormattedConnectionString);
            _IO_Manager.CancelDADataEnginesByDataAccessCommand(dataCommandEnumId);
        }
        #endregion Public Methods

    }
}
