// Stand-in for Add-in Express's Outlook forms (AddinExpress.OL): forms that Outlook shows inside its
// explorer for the folders they are set up for. ShowForms is the host's part when the explorer opens a
// folder: each item set up for it gets its form, created from the class name in the add-in's assembly.
using System;
using System.Collections.Generic;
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
        private ADXAddinModule _owner;

        public ADXOlFormsManager(IContainer container)
        {
            container.Add(this);
        }

        public Collection<ADXOlFormsCollectionItem> Items { get; } = new Collection<ADXOlFormsCollectionItem>();

        public void SetOwner(ADXAddinModule owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Creates and shows the form of each item set up for the folder; the class names are looked
        /// up in the owner's assembly.
        /// </summary>
        public List<ADXOlForm> ShowForms(string folderName)
        {
            var forms = new List<ADXOlForm>();
            foreach (ADXOlFormsCollectionItem item in Items)
            {
                if (!string.Equals(item.FolderName, folderName, StringComparison.OrdinalIgnoreCase)) continue;
                Type formType = _owner.GetType().Assembly.GetType(item.FormClassName, true);
                var form = (ADXOlForm)Activator.CreateInstance(formType);
                form.Show();
                forms.Add(form);
            }
            return forms;
        }
    }
}
