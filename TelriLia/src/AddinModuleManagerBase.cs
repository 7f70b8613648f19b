/*
 * Base class for the per-host add-in managers. It declares the filing commands (copy or move,
 * direct or take-up, direct with indexing), the connect-on-startup setting and stopping automation
 * as virtual no-ops for host subclasses to override. It also supplies a shared login step.
 */
using ZendaRex.Helper.Desktop;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.Registry;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using TelriLia.OutlookAddin;
using TelriLia;
using Outlook = Microsoft.Office.Interop.Outlook;
using MeltaRex.Domain;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.UiViews;

namespace TelriLia
{
    internal class AddinModuleManagerBase
    {
        internal virtual void CopyDirect()
        {}

        internal virtual void MoveDirect()
        {
        }

        internal virtual void CopyToTakeUp()
        {
        }

        internal virtual void MoveToTakeUp()
        {
        }

        internal virtual void DirectAndIndex()
        {
        }

        internal virtual void ConnectOnStartupChanged(bool isChecked)
        {
        }

        internal virtual bool GetConnectOnStartUpValue()
        {
            return false;
        }

        /// <summary>
        /// If a session already exists, returns true without showing anything. Otherwise it shows
        /// the login dialog, and only on OK attaches an Office UI controller to the new session.
        /// Any other dialog result returns false, and callers then abandon their action.
        /// </summary>
        internal virtual bool TryLoginToPelsaRio()
        {
            if (!AddinModuleUtility.IsUserLoggedIn())
                if (AddinModuleUtility.LoginToPelsaRio() != DialogResult.OK)
                {
                    return false;
                }
                else
                    ((SessionBase) DesktopContext.CurrentSession).UiController = new OffiiceUiController();

            return true;
        }


        public enum EnumButtonType
        {
            MeltaRex,
            TakeUp,
        }

        public virtual void StopAutomation()
        {
        }
    }
}
