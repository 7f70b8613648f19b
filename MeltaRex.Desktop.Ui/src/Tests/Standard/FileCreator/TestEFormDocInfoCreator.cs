/*
 * Turns the file saved by any EFormMasterFileCreatorBase subclass into a document entity and wraps
 * it as an EFormMasterDoc, which GetDoc returns typed as the base Doc.
 */
using MeltaRex.Domain.EFormMasters;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;

namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    class TestEFormDocInfoCreator
    {

        private Domain.Docs.Entities.Doc _doc;
        private string _path;
        public TestEFormDocInfoCreator(EFormMasterFileCreatorBase creator)
        {
            // The entity points at c:\docs plus the saved name, e.g. c:\docs\IncidentForm.html for
            // TestEFormMasterFileCreator, while _path keeps the local copy.
            var destFilePath = @"c:\docs\" + System.IO.Path.GetFileName(creator.GetPath());
            _path = creator.GetPath();

            string folder = "Public";
            var userId = DesktopContextBase.CurrentSession.Current_User_ID;
            string[] propValues = null;
            var docDate = string.Empty;
            var docExpire = string.Empty;
            var doctInfoIn = new Domain.ComFileIn.ComDocumentIn();
           
            // This uses the Public folder, the current user, no properties and empty dates, and it
            // requires a current session.
            Domain.Docs.Entities.Doc doc = Domain.Docs.Entities.Doc.CreateDoc(DesktopContextBase.CurrentSession, destFilePath, _path, folder, userId, propValues, docDate, docExpire, doctInfoIn,
                DesktopContextBase.CurrentSession.Current_User_Login_Name);
            _doc = new EFormMasterDoc(DesktopContextBase.CurrentSession, doc);
        }

        public Domain.Docs.Entities.Doc GetDoc()
        {
            return _doc;
        }

        public string GetPath()
        {
            return _path;
        }
    }
}
