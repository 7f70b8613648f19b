/*
 * Identifies a selected document or node by its session and integer ID. The two subclasses differ
 * only in which CacheItemStructEnum value they set, Doc or Node, and GetDbGuid reads the database
 * GUID from the session's connection settings.
 */
using MeltaRex.Domain.Context;
using ZendaRex.Helper.Desktop.Controls;

namespace MeltaRex.Domain.SelectedReference
{
    public abstract class SelectedReferenceBase
    {
        //top level for both node or document types
        public SessionBase Session { get; set; }
        public int Id { get; set; }
        public CacheItemStructEnum CacheItemType { get; set; }

        /// <summary>
        /// Requires Session to be set, or a NullReferenceException is thrown; both subclass
        /// constructors set it from their argument.
        /// </summary>
        public string GetDbGuid()
        {
            return Session.DbConnSettings.DbGuid;
        }
    }

    public class SelectedReferenceDoc : SelectedReferenceBase
    {
        public SelectedReferenceDoc(SessionBase session, int docId)
        {
            Session = session;
            Id = docId;
            CacheItemType = CacheItemStructEnum.Doc;
        }
    }

    public class SelectedReferenceNode : SelectedReferenceBase
    {
        public SelectedReferenceNode(SessionBase session, int nodeId)
        {
            Session = session;
            Id = nodeId;
            CacheItemType = CacheItemStructEnum.Node;
        }
    }
}
