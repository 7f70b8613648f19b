/*
 * Records the layout of the add-in's six task panes in the per-user connection settings as the
 * user changes it. Each pane has two handlers. The visibility handler stores the pane's Visible
 * flag, and the dock handler stores its dock position together with its current width and height.
 * Every handler fetches the settings object afresh and only assigns properties, with no other step
 * after the assignment.
 */
using System;
using MeltaRex.Domain.Registry;

namespace TelriLia
{
    /// <summary>
    /// The task-pane handlers that SetupOutlook attaches. Each pane's visibility, dock position and
    /// size are saved to the per-user registry settings as they change, so that
    /// ShowAndPositionTaskPanesFromRegistrySettings puts the panes back on the next start.
    /// </summary>
    public partial class AddinModule
    {
        /// <summary>
        /// The numbered visibility handlers 1 to 4 belong to the document view, preview, properties
        /// and folders panes in that order, as their bodies show.
        /// </summary>
        private void adxTaskPane1_VisibleStateChange(object sender, EventArgs e)
        {
            RegistrySettingGetter.GetRegistryUserConnectionSettings().OfficeTaskPaneDocumentViewVisible = adxTaskPaneDocumentView.Visible;
        }

        /// <summary>
        /// Size is written only here, when the dock position changes, so the stored width and
        /// height are those the pane has at that moment.
        /// </summary>
        private void adxTaskPaneDocumentView_DockPositionStateChange(object sender, EventArgs e)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // The dock position is kept as its integer value, so whoever reads it back must cast
            // the number to the pane's dock position type.
            registrySettings.OfficeTaskPaneDocumentViewDockPosition = (int)adxTaskPaneDocumentView.DockPosition;
            registrySettings.OfficeTaskPaneDocumentViewWidth = adxTaskPaneDocumentView.Width;
            registrySettings.OfficeTaskPaneDocumentViewHeight = adxTaskPaneDocumentView.Height;
        }

        /// <summary>
        /// Visibility of the preview pane, stored under the Preview setting names rather than
        /// DocumentPreview.
        /// </summary>
        private void adxTaskPane2_VisibleStateChange(object sender, EventArgs e)
        {
            RegistrySettingGetter.GetRegistryUserConnectionSettings().OfficeTaskPanePreviewVisible = adxTaskPaneDocumentPreview.Visible;
        }

        /// <summary>
        /// The same three values as for the document view, under the preview pane's setting names.
        /// </summary>
        private void adxTaskPaneDocumentPreview_DockPositionStateChange(object sender, EventArgs e)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            registrySettings.OfficeTaskPanePreviewDockPosition = (int)adxTaskPaneDocumentPreview.DockPosition;
            registrySettings.OfficeTaskPanePreviewWidth = adxTaskPaneDocumentPreview.Width;
            registrySettings.OfficeTaskPanePreviewHeight = adxTaskPaneDocumentPreview.Height;
        }

        private void adxTaskPane3_VisibleStateChange(object sender, EventArgs e)
        {
            RegistrySettingGetter.GetRegistryUserConnectionSettings().OfficeTaskPaneDocumentPropertiesVisible = adxTaskPaneDocumentProperties.Visible;
        }

        /// <summary>
        /// Dock position, width and height of the properties pane, always written together.
        /// </summary>
        private void adxTaskPaneDocumentProperties_DockPositionStateChange(object sender, EventArgs e)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            registrySettings.OfficeTaskPaneDocumentPropertiesDockPosition = (int)adxTaskPaneDocumentProperties.DockPosition;
            registrySettings.OfficeTaskPaneDocumentPropertiesWidth = adxTaskPaneDocumentProperties.Width;
            registrySettings.OfficeTaskPaneDocumentPropertiesHeight = adxTaskPaneDocumentProperties.Height;
        }

        private void adxTaskPane4_VisibleStateChange(object sender, EventArgs e)
        {
            RegistrySettingGetter.GetRegistryUserConnectionSettings().OfficeTaskPaneDocumentFoldersVisible = adxTaskPaneDocumentFolders.Visible;
        }

        private void adxTaskPaneDocumentFolders_DockPositionStateChange(object sender, EventArgs e)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // Folders pane: dock position first, then size, all read from the pane at the moment
            // of the change.
            registrySettings.OfficeTaskPaneDocumentFoldersDockPosition = (int)adxTaskPaneDocumentFolders.DockPosition;
            registrySettings.OfficeTaskPaneDocumentFoldersWidth = adxTaskPaneDocumentFolders.Width;
            registrySettings.OfficeTaskPaneDocumentFoldersHeight = adxTaskPaneDocumentFolders.Height;
        }

        /// <summary>
        /// The search pane's visibility handler is named after the pane rather than numbered.
        /// </summary>
        private void adxTaskPaneDocumentSearch_VisibleStateChange(object sender, EventArgs e)
        {
            RegistrySettingGetter.GetRegistryUserConnectionSettings().OfficeTaskPaneDocumentSearchVisible = adxTaskPaneDocumentSearch.Visible;
        }

        private void adxTaskPaneDocumentSearch_DockPositionStateChange(object sender, EventArgs e)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            registrySettings.OfficeTaskPaneDocumentSearchDockPosition = (int)adxTaskPaneDocumentSearch.DockPosition;
            registrySettings.OfficeTaskPaneDocumentSearchWidth = adxTaskPaneDocumentSearch.Width;
            registrySettings.OfficeTaskPaneDocumentSearchHeight = adxTaskPaneDocumentSearch.Height;
        }

        /// <summary>
        /// The mixed view is the sixth pane, and its settings carry the 1 from its name.
        /// </summary>
        private void adxTaskPaneMixedView1_VisibleStateChange(object sender, EventArgs e)
        {
            RegistrySettingGetter.GetRegistryUserConnectionSettings().OfficeTaskPaneMixedView1Visible = adxTaskPaneMixedView1.Visible;
        }

        private void adxTaskPaneMixedView1_DockPositionStateChange(object sender, EventArgs e)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            registrySettings.OfficeTaskPaneMixedView1DockPosition = (int)adxTaskPaneMixedView1.DockPosition;
            registrySettings.OfficeTaskPaneMixedView1Width = adxTaskPaneMixedView1.Width;
            registrySettings.OfficeTaskPaneMixedView1Height = adxTaskPaneMixedView1.Height;
        }
    }
}
