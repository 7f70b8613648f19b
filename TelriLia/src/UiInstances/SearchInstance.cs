/*
 * Holds a single SearchView in a static field, creating it on the first read of Instance and
 * returning the same view afterwards.
 */
using AddinExpress.MSO;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.NetTiers.Entities;

namespace TelriLia.UiInstances
{
    class SearchInstance
    {
        private static SearchView _instance;
        public static SearchView Instance
        {
            get
            {
                // Construction happens only while the field is null, so every caller after the
                // first receives the same view that the first read stored.
                if (_instance == null)
                {
                    _instance = new SearchView();
                }
                return _instance;
            }
        }
    }
}
