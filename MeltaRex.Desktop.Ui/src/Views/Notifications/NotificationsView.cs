using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.Notifications
{
    /// <summary>
    /// The notifications window.
    /// </summary>
    public class NotificationsView : MeltaRexDockableView
    {
        public NotificationsView()
            : base(DockState.Document, new UcNotificationsView())
        {
            Name = "NotificationsView";
            Text = "Notifications";
            TabText = Text;
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
