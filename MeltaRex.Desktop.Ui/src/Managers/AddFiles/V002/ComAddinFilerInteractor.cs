using MeltaRex.Domain.Context;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    //#########################################    C L A S S    ##################################################################
    // Add files to Meltarex database


    //################################   F I E L D S   M E T H O D S   B E G I N   ##################################################
    internal class ComAddinFilerInteractor 
    {
        /// <summary>
        /// The session and the insert service given at construction. They are kept as set and
        /// exposed to ComAddinFiler.
        /// </summary>
        internal SessionBase _session;
        internal IDocFiler_DocInsertable DocInsertable;
        
        internal ComAddinFilerInteractor(SessionBase session,
            IDocFiler_DocInsertable docInsertable)
        {
            _session = session;
            DocInsertable = docInsertable;
        }
    }
}
