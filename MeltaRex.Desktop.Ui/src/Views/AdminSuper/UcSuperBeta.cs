using MeltaRex.Desktop.Ui.Views.AdminSystem;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    /// <summary>
    /// The BETA settings of the super admin view: features that are switched on per database
    /// while they are tried out. It is saved with the rest of the view.
    /// </summary>
    public class UcSuperBeta : UcSystemSettingsGrid
    {
        internal void LoadControl()
        {
            LoadSettings(new[] { EnumSystemInformationKey.COMADDIN_TAKEUP_ASYNC }, new EnumSystemInformationKey[0]);
        }

        internal void SaveControl()
        {
            SaveSettings();
        }
    }
}
