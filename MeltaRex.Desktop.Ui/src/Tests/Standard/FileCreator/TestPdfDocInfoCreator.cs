/*
 * Constructing this class builds a fresh one-page PDF through TestPdfFileCreator and registers it
 * with Doc.CreateDoc under the current session's user ID and login name. GetDoc then returns the
 * result. All the work happens in the constructor, so DesktopContextBase.CurrentSession must be
 * set before it runs.
 */
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    /// <summary>
    /// Registers the sample PDF as a document in the Public folder with default properties.
    /// </summary>
    class TestPdfDocInfoCreator
    {

        private Domain.Docs.Entities.Doc _doc;
        public TestPdfDocInfoCreator()
        {
            var pdfFileCreator = new TestPdfFileCreator();

            // Only the file name is carried over to c:\docs. The PDF itself stays in the new temp
            // folder that TestPdfFileCreator made, and that location goes to CreateDoc as path.
            var destFilePath = @"c:\docs\" + System.IO.Path.GetFileName(pdfFileCreator.GetPath());
            var path = pdfFileCreator.GetPath();

            string folder = "Public";
            var userId = DesktopContextBase.CurrentSession.Current_User_ID;
            string[] propValues = null;
            var docDate = string.Empty;
            var docExpire = string.Empty;
            var doctInfoIn = new ComDocumentIn();
           
            _doc = Domain.Docs.Entities.Doc.CreateDoc(DesktopContextBase.CurrentSession, destFilePath, path, folder, userId, propValues, docDate, docExpire, doctInfoIn,
                DesktopContextBase.CurrentSession.Current_User_Login_Name);
        }

        public Domain.Docs.Entities.Doc GetDoc()
        {
            return _doc;
        }
    }
}
