// Stand-in for Microsoft.Office.Interop.PowerPoint: the members that the project calls. PowerPoint
// isn't installed here, so new Application() fails as it does on a machine without Office.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Application
    {
        public Application()
        {
            throw OfficeNotInstalled.Error("PowerPoint.Application");
        }

        public Presentations Presentations { get; }

        public void Quit()
        {
        }
    }

    public interface Presentations
    {
        Presentation Open(string fileName, MsoTriState readOnly, MsoTriState untitled, MsoTriState withWindow);
    }

    public interface Presentation
    {
        void SaveAs(string fileName, PpSaveAsFileType fileFormat, MsoTriState embedTrueTypeFonts);

        void Close();
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsHTML = 12
    }
}
