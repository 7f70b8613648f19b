/*
 * Creates an OfficePropsView the first time Instance is read, stores it in a static field and
 * returns it unchanged afterwards.
 */
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.NetTiers.Entities;

namespace TelriLia.UiInstances
{
    class PropertiesInstance
    {
        private static OfficePropsView _instance;
        public static OfficePropsView Instance
        {
            get
            {
                // The check runs on every read, but construction happens only while the stored
                // view is still null.
                if (_instance == null)
                {
                    _instance = new OfficePropsView();
                }
                return _instance;
            }
        }
    }
}
