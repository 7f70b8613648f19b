/*
 * Lazily creates a single PreviewerView on first access to Instance and returns that same object
 * on every later access.
 */
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.NetTiers.Entities;

namespace TelriLia.UiInstances
{
    class PreviewInstance
    {
        private static PreviewerView _instance;
        public static PreviewerView Instance
        {
            get
            {
                // A null field means no view exists yet, and only that case constructs one.
                if (_instance == null)
                {
                    _instance = new PreviewerView();
                }
                return _instance;
            }
        }
    }
}
