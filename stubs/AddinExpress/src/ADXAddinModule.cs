// Stand-in for Add-in Express's add-in module (AddinExpress.MSO.ADXAddinModule): the base class that an
// Office host loads. Office can't run here, so the host's part is done by whoever creates the module:
// ConnectToHost hands it the host application and raises AddinStartupComplete, BeginShutdown raises
// AddinBeginShutdown.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXOfficeHostApp
    {
        ohaExcel = 1,
        ohaOutlook = 2,
        ohaWord = 4
    }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);

    public delegate void ADXKeyDown_EventHandler(object sender, ADXKeyDownEventArgs e);

    public class ADXKeyDownEventArgs : EventArgs
    {
        public ADXKeyDownEventArgs(int virtualKey)
        {
            VirtualKey = virtualKey;
        }

        public int VirtualKey { get; private set; }
    }

    public class ADXAddinModule : Component
    {
        private IContainer _container;

        public string AddinName { get; set; }

        public bool HandleShortcuts { get; set; }

        public bool RegisterForAllUsers { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public Collection<ADXTaskPane> TaskPanes { get; } = new Collection<ADXTaskPane>();

        /// <summary>
        /// The host's application object (Outlook, Word or Excel), set when the host connects.
        /// </summary>
        public object HostApplication { get; private set; }

        public ADXOfficeHostApp HostType { get; private set; }

        public int HostMajorVersion { get; private set; }

        public event ADXEvents_EventHandler AddinStartupComplete;

        public event ADXEvents_EventHandler AddinBeginShutdown;

        public event ADXKeyDown_EventHandler OnKeyDown;

        /// <summary>
        /// The container that holds the module's designer components (menus, buttons, panes, events).
        /// </summary>
        public virtual IContainer GetContainer()
        {
            return _container ?? (_container = new Container());
        }

        /// <summary>
        /// Removes the command bar controls that the module put into the host. The stand-in host keeps
        /// none of its own, so there is nothing to remove.
        /// </summary>
        public virtual void UninstallControls()
        {
        }

        /// <summary>
        /// The host's part at load time: the module is given the running host and its version, then
        /// told that the host has finished starting.
        /// </summary>
        public void ConnectToHost(object hostApplication, ADXOfficeHostApp hostType, int hostMajorVersion)
        {
            HostApplication = hostApplication;
            HostType = hostType;
            HostMajorVersion = hostMajorVersion;
            AddinStartupComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The host's part when it closes.
        /// </summary>
        public void BeginShutdown()
        {
            AddinBeginShutdown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The host's part when it unloads the add-in: the module's components (and the panes' windows) go.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) GetContainer().Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers the add-in with each Office application it supports, under the key that the
        /// application reads at start: Software\Microsoft\Office\[app]\Addins\[ProgId].
        /// </summary>
        public static void ADXRegister(Type t)
        {
            using (var module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                foreach (string app in HostNames(module.SupportedApps))
                {
                    using (RegistryKey key = RootKey(module.RegisterForAllUsers).CreateSubKey(AddinKeyName(app, t)))
                    {
                        key.SetValue("FriendlyName", module.AddinName ?? t.FullName);
                        key.SetValue("LoadBehavior", 3);
                    }
                }
            }
        }

        public static void ADXUnregister(Type t)
        {
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                foreach (string app in HostNames(ADXOfficeHostApp.ohaExcel | ADXOfficeHostApp.ohaOutlook | ADXOfficeHostApp.ohaWord))
                {
                    root.DeleteSubKeyTree(AddinKeyName(app, t), false);
                }
            }
        }

        private static RegistryKey RootKey(bool allUsers)
        {
            return allUsers ? Registry.LocalMachine : Registry.CurrentUser;
        }

        private static string AddinKeyName(string app, Type t)
        {
            var progId = (ProgIdAttribute)t.GetCustomAttributes(typeof(ProgIdAttribute), false).FirstOrDefault();
            return @"Software\Microsoft\Office\" + app + @"\Addins\" + (progId != null ? progId.Value : t.FullName);
        }

        private static string[] HostNames(ADXOfficeHostApp apps)
        {
            return Enum.GetValues(typeof(ADXOfficeHostApp)).Cast<ADXOfficeHostApp>()
                .Where(app => (apps & app) == app)
                .Select(app => app.ToString().Substring(3))
                .ToArray();
        }
    }
}
