/*
 * Lazily builds one SmartDocsView the first time Instance is read and hands back that same view
 * afterwards.
 */
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.NetTiers.Entities;

namespace TelriLia.UiInstances
{
    class DocumentViewInstance
    {
        private static SmartDocsView _instance;
        public static SmartDocsView Instance
        {
            get
            {
                // The field is null only before the first read, so later reads reuse the cached
                // view.
                if (_instance == null)
                {
                    _instance = new SmartDocsView();
                }
                return _instance;
            }
        }
    }
}
