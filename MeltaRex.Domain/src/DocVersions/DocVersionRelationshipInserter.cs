/*
 * Checks that a document version is valid for insertion, writes its version relationship through
 * the document manager's IO layer, and then logs a new-version-relationship entry for the current
 * user. Each failed step throws a plain Exception before any later step runs.
 */
using System;
using MeltaRex.Domain.Managers;
using log4net;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.DocVersions
{
    public class DocVersionRelationshipInserter
    {
        private DocVersion _docVersion;
        private MeltaRex.Domain.Context.SessionBase _session;


        public DocVersionRelationshipInserter(SessionBase session, DocVersion docVersion)
        {
            _docVersion = docVersion;
            _session = session;
        }
        public void Execute()
        {
            BLDocumentManager docManager = new BLDocumentManager(_session);

            // Validation runs before any write, so an invalid version never reaches the IO layer
            // or the user log.
            if (!_docVersion.IsValid_Insert)
            {
                throw new Exception("docVerRelationship.IsValid_Insert");
            }

            if (!docManager._IO_Manager.Insert_Document_Version_Relationship(_docVersion.X_Document_Version_Relationship))
            {
                throw new Exception("Insert_Document_Version_Relationship");
            }

            new UserLog.UserLogInserter(_session, _docVersion.Document_ID, NetTiers.Entities.UserLogObjectTypeEnumList.IODocumentVersionRelationship, NetTiers.Entities.UserLogOperationTypeEnumList.NewVersionRelationship, _docVersion.Document_Version.ToString(), _session.Current_User_ID, String.Empty, _docVersion.Document_Version.ToString()).Execute();
        }
    }
}
