/*
 * Saves the word.docx test resource and builds a document entity for it. The entity is filed in
 * the Public folder under the current session's user, with no property values, empty dates and a
 * blank input object.
 */
using System.IO;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    class TestDocxDocInfoCreator
    {

        private readonly Domain.Docs.Entities.Doc _doc;
        private readonly string _path;
        public TestDocxDocInfoCreator()
        {
            var docxFileCreator = new TestDocxFileCreator();

            // The destination is c:\docs plus the saved file's name, e.g. c:\docs\word.docx, while
            // GetPath returns the local saved copy instead.
            var destFilePath = @"c:\docs\" + System.IO.Path.GetFileName(docxFileCreator.GetPath());
            _path = docxFileCreator.GetPath();

            string folder = "Public";
            // DesktopContextBase.CurrentSession must be set before construction.
            var userId = DesktopContextBase.CurrentSession.Current_User_ID;
            string[] propValues = null;
            var docDate = string.Empty;
            var docExpire = string.Empty;
            var doctInfoIn = new ComDocumentIn();
           
            _doc = Domain.Docs.Entities.Doc.CreateDoc(DesktopContextBase.CurrentSession, destFilePath, _path, folder, userId, propValues, docDate, docExpire, doctInfoIn,
                DesktopContextBase.CurrentSession.Current_User_Login_Name);
        }

        public Domain.Docs.Entities.Doc GetDocx()
        {
            return _doc;
        }

        public string GetPath()
        {
            return _path;
        }
    }
}
