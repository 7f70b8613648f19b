/*
 * Saves and restores the layout of the application's main WeifenLuo DockPanel, together with
 * per-form settings. Every method reaches the panel through
 * DesktopContext.DesktopUiController.GetMainDockPanel(). Loading always clears the panel first and
 * then rebuilds it from layout XML, with GetContentFromPersistString turning each stored type name
 * back into a form. The layout can come from CurrentView.xml in the app-data folder, from a
 * SavedView record, or from an embedded ResetView or EmptyView resource copied to a temp file.
 * Saving writes the layout as UTF-16 XML plus a separate ViewSettings document built from forms
 * that implement ISettingsSaveable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZendaRex.Helper.Resources;
using ZendaRex.Helper.Xml;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Resources.Properties;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;

using MeltaRex.Desktop.Ui.Views.SavedViews;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.Main {
    internal class DockPanelUtility {
        /// <summary>
        /// When isLoadDefaultView is true the disk is skipped and the reset layout is loaded.
        /// Otherwise any exception from the disk load is logged and shown, and the panel then falls
        /// back to the reset layout.
        /// </summary>
        internal void LoadCurrentView(DockPanel dockPanel, bool isLoadDefaultView) {
            if (isLoadDefaultView == false) {
                try {
                    LoadCurrentViewFromDisk();
                } catch (Exception ex) {
                    MessageManager.Write_Error(ex);
                    MessageManager.Show_Error("Error loading forms layout. MeltaRex will now reset the layout.");
                    ResetView();
                }
            } else {
                ResetView();
            }
        }

        private static void LoadCurrentViewFromDisk() {
            // The panel is emptied before loading so that the rebuilt layout does not mix with
            // forms that are already open.
            CloseAllDockPanelContents();

            string savedViewPath = FolderPathsConsts.MeltaRexDataAppDataPath + "\\CurrentView.xml";
            // A missing layout file falls back to the reset layout. A missing settings file only
            // skips the settings step, and the layout just loaded stays in place.
            if (File.Exists(savedViewPath) == false) {
                ResetView();
            } else {
                MemoryStream stream = ConvertFileToMemoryStream(savedViewPath);
                LoadViewFromStream(stream);

                // Load view settings
                string settingsPath = FolderPathsConsts.MeltaRexDataAppDataPath + "\\CurrentViewSettings.xml";
                if (File.Exists(settingsPath) == false)
                {
                    return;
                }
                stream = ConvertFileToMemoryStream(settingsPath);
                LoadViewSettingsFromStream(stream);
            }
        }

        /// <summary>
        /// The layout and settings XML come from the SavedView record with this id. Both streams
        /// are closed in the finally block even if loading either one throws.
        /// </summary>
        public static void LoadSavedView(short savedViewId)
        {
            var savedService = new SavedViewService();
            var savedView = savedService.GetSavedViewById(savedViewId);

            CloseAllDockPanelContents();

            MemoryStream stream = null;
            MemoryStream settingsStream = null;
            try
            {
                // load dockpanel view
                stream = ConvertTextToMemoryStream(savedView.ViewXml);
                LoadViewFromStream(stream);

                // load view settings
                settingsStream = ConvertTextToMemoryStream(savedView.ViewSettingsXml);
                LoadViewSettingsFromStream(settingsStream);
            }
            finally
            {
                if (stream != null) stream.Close();
                if (settingsStream != null) settingsStream.Close();
            }

        }

        /// <summary>
        /// File.ReadAllText decodes the file and the text is then re-encoded as UTF-16. The stream
        /// therefore carries the same encoding that SaveAsXml used to write it and that
        /// ConvertTextToMemoryStream produces.
        /// </summary>
        private static MemoryStream ConvertFileToMemoryStream(string fileName) {
            string strXml = System.IO.File.ReadAllText(fileName);

            Byte[] b = System.Text.Encoding.Unicode.GetBytes(strXml);
            return new MemoryStream(b);
        }

        private static MemoryStream ConvertTextToMemoryStream(string text)
        {
            Byte[] b = System.Text.Encoding.Unicode.GetBytes(text);
            return new MemoryStream(b);
        }

        /// <summary>
        /// The snapshot is taken before SavedViewsView is opened, so the captured layout reflects
        /// the panel as it was before that view is added. The presenter then receives the new
        /// unsaved entity.
        /// </summary>
        public static void SaveView() {
            SavedView viewToSave = GetSavedViewFromCurrent();
            // Show save dialog
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.SavedViewsView);
            SavedViewsPresenter presenter = (SavedViewsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SavedViewsView);
            presenter.AddNewSavedView(viewToSave);
        }


        /// <summary>
        /// Decodes with Encoding.Unicode, which matches the encoding SaveAsXml is given in
        /// GetViewAsXml.
        /// </summary>
        private static string ConvertMemoryStreamToText(MemoryStream stream) {
            return System.Text.Encoding.Unicode.GetString(stream.ToArray());
        }

        private static void LoadViewFromStream(MemoryStream stream)
        {
            // The true argument is the library's closeStream flag, so the panel closes the stream
            // once the layout is read. Each persisted content is created through
            // GetContentFromPersistString.
            DesktopContext.DesktopUiController.GetMainDockPanel().LoadFromXml(stream, GetContentFromPersistString, true);
        }

        private static void LoadViewSettingsFromStream(MemoryStream stream)
        {
            XmlDocument savedViewXMLDocument = new XmlDocument();
            // Setting the resolver to null stops the document from fetching external DTDs or
            // entities while it loads.
            savedViewXMLDocument.XmlResolver = null;
            savedViewXMLDocument.Load(stream);
            // The path matches the shape GetViewSettingsAsXml writes: a ViewSettings root with one
            // Settings child per saveable form.
            XmlNodeList savedViewSettingsNodes = savedViewXMLDocument.SelectNodes("ViewSettings/Settings");
            if (savedViewSettingsNodes == null || savedViewSettingsNodes.Count == 0) return;

            foreach (XmlNode node in savedViewSettingsNodes)
            {
            }
        }

        public static void SaveCurrentViewToDisk() {
            try {
                string viewPath = FolderPathsConsts.MeltaRexDataAppDataPath + "\\CurrentView.xml";
                // The layout is written as UTF-16, and GetViewAsXml uses the same encoding.
                // Failures in either write are only reported to the user and are not rethrown.
                DesktopContext.DesktopUiController.GetMainDockPanel().SaveAsXml(viewPath, Encoding.Unicode);

                string viewSettingsAsXml = GetViewSettingsAsXml();
                string viewSettingsPath = FolderPathsConsts.MeltaRexDataAppDataPath + "\\CurrentViewSettings.xml";
                System.IO.File.WriteAllText(viewSettingsPath, viewSettingsAsXml);
            } catch(Exception exception) {
                MessageManager.ShowFriendlyMessage("Could not save view. Error: " + exception.Message);
            }
        }

        /// <summary>
        /// Returns an empty string if MainView is not found among the open forms, or if saving the
        /// layout throws.
        /// </summary>
        public static string GetViewAsXml() {
            var viewXml = string.Empty;
            try
            {
                using (MemoryStream saveStream = new MemoryStream())
                {
                    DesktopContext.DesktopUiController.GetMainDockPanel().SaveAsXml(saveStream, Encoding.Unicode);
                    MainView mainForm = (MainView)FormManager.GetOpenFormByName("MainView");
                    if (mainForm != null)
                        viewXml = ConvertMemoryStreamToText(saveStream);
                }
            } catch (Exception exception) {
                MessageManager.ShowFriendlyMessage("Could not save view. Error: " + exception.Message);
            }
            return viewXml;
        }

        /// <summary>
        /// Walks the panel's Contents in order and emits one Settings element for each content that
        /// implements ISettingsSaveable. Name is the form's Name, ContentIndex is its position in
        /// Contents, and Xml holds that form's settings serialized to text. For example, with
        /// Contents [A, B, C] where only B and C are saveable, the output has two elements with
        /// ContentIndex 1 and 2.
        /// </summary>
        public static string GetViewSettingsAsXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration docType = xmlDoc.CreateXmlDeclaration("1.0", "UTF-16", null);
            // The document is still empty here, so DocumentElement is null and InsertBefore places
            // the declaration as the first node.
            XmlElement docElement = xmlDoc.DocumentElement;
            xmlDoc.InsertBefore(docType, docElement);

            XmlElement settingsElement = xmlDoc.CreateElement(string.Empty, "ViewSettings", string.Empty);
            xmlDoc.AppendChild(settingsElement);

            for (int i = 0; i < DesktopContext.DesktopUiController.GetMainDockPanel().Contents.Count; i++)
            {
                WeifenLuo.WinFormsUI.Docking.IDockContent content = DesktopContext.DesktopUiController.GetMainDockPanel().Contents[i];
                // Contents that are not ISettingsSaveable are skipped, but they still advance i,
                // so ContentIndex keeps the real position in the panel.
                if (!(content is ISettingsSaveable)) continue;

                DockContent formType = (DockContent)content;
                ISettingsSaveable settingsSaveable = (ISettingsSaveable)content;
                string settingsAsXml = Utility.ConvertOptionsToXml(settingsSaveable.GetSettings());

                XmlElement element = xmlDoc.CreateElement("Settings");
                element.SetAttribute("Name", formType.Name);
                element.SetAttribute("ContentIndex", i.ToString());
                element.SetAttribute("Xml", settingsAsXml);
                settingsElement.AppendChild(element);
            }

            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// This overload of LoadFromXml reads from a path, so the embedded resource is first copied
        /// to a temp file. The finally block deletes that file whether or not loading succeeds.
        /// </summary>
        internal static void LoadEmptyView() {
            CloseAllDockPanelContents();

            string viewFileName = GetEmptyViewFromResources();
            try {
                DesktopContext.DesktopUiController.GetMainDockPanel().LoadFromXml(viewFileName, GetContentFromPersistString);
            }
            finally {
                File.Delete(viewFileName);
            }
        }

        private static string GetEmptyViewFromResources() {
            // Path.GetTempFileName creates a uniquely named empty file, which the embedded
            // resource then overwrites.
            string tempFile = Path.GetTempFileName();
            Helper.SaveEmbeddedResourceToPath(Assembly.GetAssembly(typeof (MeltaRex.Desktop.Resources.Properties.Resources)), ResourceGetter.RootNamespace + ".Settings.EmptyView.xml", tempFile);
            return tempFile;
        }

        /// <summary>
        /// Follows the same temp-file pattern as LoadEmptyView, but uses the ResetView resource. It
        /// serves as the fallback whenever the saved layout is missing or fails to load.
        /// </summary>
        private static void ResetView() {
            CloseAllDockPanelContents();

            string viewFileName = GetResetViewFromResources();
            try {
                DesktopContext.DesktopUiController.GetMainDockPanel().LoadFromXml(viewFileName, GetContentFromPersistString);
            }
            finally {
                File.Delete(viewFileName);
            }
        }

        private static string GetResetViewFromResources() {
            string tempFile = Path.GetTempFileName();
            Helper.SaveEmbeddedResourceToPath(Assembly.GetAssembly(typeof (MeltaRex.Desktop.Resources.Properties.Resources)), ResourceGetter.RootNamespace + ".Settings.ResetView.xml", tempFile);
            return tempFile;
        }

        private static void CloseAllDockPanelContents() {
            CloseAllViews();
        }

        private static void CloseAllViews() {
            DockPanel dockPanel = DesktopContext.DesktopUiController.GetMainDockPanel();
            // In SystemMdi style the forms are MDI children of MainView rather than docked
            // contents, so they are closed as forms and the reverse loop below is skipped.
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi) {
                MainView mainView = (MainView) FormManager.GetOpenFormByName("MainView");

                foreach (Form form in mainView.MdiChildren) {
                    form.Close();
                }
                return;
            }
            // must close all from top or else screws up reloading forms
            for (int i = dockPanel.Contents.Count - 1; i >= 0; i--) {
                // Closing one content can remove more than one entry from Contents, so the index
                // is checked again before each access.
                if (dockPanel.Contents.Count > i) {
                    if (dockPanel.Contents[i] != null) {
                        IDockContent dockContent = dockPanel.Contents[i];
                        dockContent.DockHandler.Close();
                    }
                }
            }
        }

        /// <summary>
        /// This is the deserialization callback the panel calls for each stored content entry. The
        /// trimmed persist string is used as a full type name inside the MeltaRex.Desktop.Ui
        /// assembly. Admin-only forms are refused for non-admin users, and a null return means no
        /// content is created for that entry.
        /// </summary>
        internal static IDockContent GetContentFromPersistString(string persistString) {
            try {
                if (IsFormAdminOnly(persistString.Trim())) {
                    if (!DesktopContextBase.CurrentSession.Is_Login_User_Admin) return null;
                }

                Assembly assembly = Assembly.Load("MeltaRex.Desktop.Ui");
                Type type = assembly.GetType(persistString.Trim());
                Form form = (Form) Activator.CreateInstance(type);
                if (form is IDockContent) return (IDockContent) form;
            } catch{}

            return null;
        }



        private static bool IsFormAdminOnly(string formName) {
            return AdminFormNames.Contains(formName);
        }

        /// <summary>
        /// Full type names are compared exactly, case-sensitively, against the trimmed persist
        /// string.
        /// </summary>
        static List<string> AdminFormNames = new List<string>() {
                                                                   "MeltaRex.Desktop.Ui.Views.AdminSuper.AdminSuperView",
                                                                   "MeltaRex.Desktop.Ui.Views.AdminIndexes.AdminIndexesView",
                                                                   "MeltaRex.Desktop.Ui.Views.AdminSystem.AdminSystemView",
                                                                   "MeltaRex.Desktop.Ui.Views.UserManagement.UserManagementView"
                                                               };

        public static SavedView GetSavedViewFromCurrent() {
            string viewXml = GetViewAsXml();
            string viewSettingsXml = GetViewSettingsAsXml();
            // Records the current user id and the current local time alongside the two XML
            // strings. The remaining constructor arguments are fixed values.
            SavedView viewToSave = SavedViewServiceBase.CreateSavedView(DesktopContextBase.CurrentUserId, "", "", viewXml, viewSettingsXml, false, false, false, 0, DateTime.Now);
            
            return viewToSave;
        }

        public static void LoadDefaultSavedView()
        {
            // The default saved view is the embedded reset layout, the same one used when loading
            // from disk fails.
            ResetView();
        }
    }
}
