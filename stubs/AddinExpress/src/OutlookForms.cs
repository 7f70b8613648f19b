// Stand-in for Add-in Express's Outlook forms (AddinExpress.OL): forms that Outlook shows inside its
// explorer for the folders they are set up for, kept as the designer sets them up. Outlook can't run
// here, so no explorer shows them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace AddinExpress.OL
{
    public enum ADXOlExplorerLayout
    {
        olLayoutLeft,
        olLayoutRight,
        olLayoutBottom,
        olLayoutHiddenFixedLeft
    }

    [Flags]
    public enum ADXOlExplorerAllowedDropRegions
    {
        OlDropRegionBefore = 1,
        OlDropRegionAfter = 2,
        OlDropRegionFolders = 4,
        OlDropRegionExplorer = 8
    }

    /// <summary>
    /// A form shown in a region of Outlook's explorer.
    /// </summary>
    public class ADXOlForm : Form
    {
    }

    public class ADXOlFormsCollectionItem : Component
    {
        public ADXOlFormsCollectionItem(IContainer container)
        {
            container.Add(this);
        }

        public bool AlwaysShowHeader { get; set; }

        public bool CloseButton { get; set; }

        public ADXOlExplorerAllowedDropRegions ExplorerAllowedDropRegions { get; set; }

        public ADXOlExplorerLayout ExplorerLayout { get; set; }

        /// <summary>
        /// The Outlook folder path ("store\folder\subfolder") that shows the form.
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// The full name of the ADXOlForm class to show.
        /// </summary>
        public string FormClassName { get; set; }

        public bool IsDragDropAllowed { get; set; }

        public bool UseOfficeThemeForBackground { get; set; }
    }

    public class ADXOlFormsManager : Component
    {
        public ADXOlFormsManager(IContainer container)
        {
            container.Add(this);
        }

        public Collection<ADXOlFormsCollectionItem> Items { get; } = new Collection<ADXOlFormsCollectionItem>();

        /// <summary>
        /// The module whose assembly holds the forms' classes; nothing shows the forms here.
        /// </summary>
        public void SetOwner(ADXAddinModule owner)
        {
        }
    }
}
