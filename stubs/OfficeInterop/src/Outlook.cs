// Stand-in for Microsoft.Office.Interop.Outlook: the members that the project calls. Outlook isn't
// installed here, so new Application() fails as it does on a machine without Office.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public Application()
        {
            throw OfficeNotInstalled.Error("Outlook.Application");
        }

        public NameSpace Session { get; }

        public void Quit()
        {
        }
    }

    public interface NameSpace
    {
        MailItem OpenSharedItem(string path);
    }

    public interface MailItem
    {
        void SaveAs(string path, OlSaveAsType type);

        void Close(OlInspectorClose saveMode);
    }

    public enum OlSaveAsType
    {
        olTXT = 0,
        olRTF = 1,
        olTemplate = 2,
        olMSG = 3,
        olDoc = 4,
        olHTML = 5
    }

    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1,
        olPromptForSave = 2
    }
}
