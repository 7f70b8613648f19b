using MeltaRex.Desktop.Ui.Views.AdminSystem;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    /// <summary>
    /// The security settings of the super admin view: which parts of the program only
    /// administrators see. It saves with its own Save button.
    /// </summary>
    public class UserControlSecurity : UcSystemSettingsGrid
    {
        internal void LoadControl()
        {
            LoadSettings(new[]
                         {
                             EnumSystemInformationKey.IsOnlyShowFolderViewToAdministrators,
                             EnumSystemInformationKey.ShowAdminOnlyTabs
                         },
                         new EnumSystemInformationKey[0]);
        }
    }
}
