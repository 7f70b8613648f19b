/*
 * Starts a ClickOnce update in the background when the session is doing remote licensing tasks and
 * the application was network deployed. If a newer version exists, UpdateAsync downloads it
 * without blocking the caller. Any failure is written to MessageManager under the "update"
 * category instead of being thrown.
 */
using System;
using System.Deployment.Application;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;

namespace MeltaRex.Desktop.Ui.Managers
{
    internal class ClientUpdateManager
    {

        internal void InstallICareUpdates()
        {
            if (SessionBase.IsDoingRemoteLicensingTasks == false)
                return;


            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                try
                {
                    // Passing false to CheckForUpdate keeps the result of this check from being
                    // stored for later starts. UpdateAsync returns at once, so download errors
                    // after this point are not caught here.
                    if (ad.CheckForUpdate(false))
                        ad.UpdateAsync();
                }
                catch (DeploymentDownloadException dde)
                {
                    MessageManager.Write_Error(dde, "The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message, "update");
                    return;
                }
                catch (InvalidDeploymentException ide)
                {
                    MessageManager.Write_Error(ide, "Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message, "update");
                    return;
                }
                catch (InvalidOperationException ioe)
                {
                    MessageManager.Write_Error(ioe, "This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message, "update");
                    return;
                }
                catch (Exception ex)
                {
                    MessageManager.Write_Error(ex, ex.Message, "update");
                    return;
                }
            }
        }

    }
}
